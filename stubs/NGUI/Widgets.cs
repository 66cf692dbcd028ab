/*
 * Stand-in for NGUI's widgets and controls: size, colour, text, sprite and texture held as data
 * (no drawing), toggles, sliders, inputs, buttons, grids and sprite animations.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public abstract float alpha { get; set; }

	public Transform cachedTransform { get { return transform; } }
	public GameObject cachedGameObject { get { return gameObject; } }
}

public class UIWidget : UIRect
{
	public Color color = Color.white;
	public int depth = 0;
	protected int mWidth = 100;
	protected int mHeight = 100;

	public override float alpha { get { return color.a; } set { Color c = color; c.a = value; color = c; } }

	public int width { get { return mWidth; } set { mWidth = Mathf.Max(2, value); } }
	public int height { get { return mHeight; } set { mHeight = Mathf.Max(2, value); } }

	public void SetDimensions(int w, int h)
	{
		width = w;
		height = h;
	}

	/// <summary>
	/// Empty in this stub, while NGUI's widget rounds its local position to whole pixels and resets
	/// its scale to one.
	/// </summary>
	public virtual void MakePixelPerfect() { }
}

public class UIWidgetContainer : MonoBehaviour { }

public class UIBasicSprite : UIWidget { }

[System.Serializable]
public class UISpriteData
{
	public string name = "Sprite";
	public int width = 0;
	public int height = 0;
}

public class UIAtlas : MonoBehaviour
{
	public List<UISpriteData> spriteList = new List<UISpriteData>();
	public Material spriteMaterial = new Material((Shader)null);

	public UISpriteData GetSprite(string name)
	{
		foreach (UISpriteData s in spriteList)
			if (s.name == name) return s;
		return null;
	}
}

public class UISprite : UIBasicSprite
{
	public UIAtlas atlas;
	public string spriteName;

	// Takes the size of the sprite in the atlas.
	public override void MakePixelPerfect()
	{
		// This stub takes the atlas size as it stands, while NGUI's sprite also adds the sprite's
		// padding and keeps the size of sliced and tiled sprites.
		UISpriteData sp = atlas != null ? atlas.GetSprite(spriteName) : null;
		if (sp == null) return;
		width = sp.width;
		height = sp.height;
	}
}

public class UITexture : UIBasicSprite
{
	public Texture mainTexture;

	public override void MakePixelPerfect()
	{
		if (mainTexture == null) return;
		width = mainTexture.width;
		height = mainTexture.height;
	}
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UIInput : UIWidgetContainer
{
	public static UIInput current;

	public UILabel label;
	public bool selected;
	public List<EventDelegate> onSubmit = new List<EventDelegate>();
	string mValue = "";

	public string value
	{
		get { return mValue; }
		set
		{
			mValue = value ?? "";
			if (label != null) label.text = mValue;
		}
	}
}

public class UIButton : UIWidgetContainer
{
	public static UIButton current;

	public bool isEnabled = true;
	public List<EventDelegate> onClick = new List<EventDelegate>();

	void OnClick()
	{
		if (current != null || !isEnabled) return;
		current = this;
		EventDelegate.Execute(onClick);
		current = null;
	}
}

public class UIToggle : UIWidgetContainer
{
	public static UIToggle current;

	public List<EventDelegate> onChange = new List<EventDelegate>();
	bool mIsActive = true;

	public bool value
	{
		get { return mIsActive; }
		set
		{
			if (mIsActive == value) return;
			mIsActive = value;
			UIToggle was = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = was;
		}
	}

	void OnClick() { if (enabled) value = !value; }
}

public class UIProgressBar : UIWidgetContainer
{
	public static UIProgressBar current;

	public List<EventDelegate> onChange = new List<EventDelegate>();
	float mValue = 1f;

	public float value
	{
		get { return mValue; }
		set
		{
			float v = Mathf.Clamp01(value);
			if (mValue == v) return;
			mValue = v;
			current = this;
			EventDelegate.Execute(onChange);
			current = null;
		}
	}
}

public class UISlider : UIProgressBar { }

public class UIGrid : UIWidgetContainer
{
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Horizontal;
	public int maxPerLine = 0;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool hideInactive = true;

	// Lays the children out in cells, row by row (or column by column).
	public void Reposition()
	{
		int x = 0, y = 0;
		foreach (Transform t in transform)
		{
			if (hideInactive && !t.gameObject.activeSelf) continue;
			float depth = t.localPosition.z;
			t.localPosition = arrangement == Arrangement.Horizontal ?
				new Vector3(cellWidth * x, -cellHeight * y, depth) :
				new Vector3(cellWidth * y, -cellHeight * x, depth);
			if (++x >= maxPerLine && maxPerLine > 0)
			{
				x = 0;
				++y;
			}
		}
	}
}

public class UISpriteAnimation : MonoBehaviour
{
	public int framesPerSecond = 30;
	public string namePrefix = "";
	public bool loop = true;

	UISprite mSprite;
	float mDelta = 0f;
	int mIndex = 0;
	bool mActive = true;
	List<string> mSpriteNames = new List<string>();

	public bool isPlaying { get { return mActive; } }

	void Start() { RebuildSpriteList(); }

	void Update()
	{
		if (mActive && mSpriteNames.Count > 1 && framesPerSecond > 0)
		{
			mDelta += RealTime.deltaTime;
			float rate = 1f / framesPerSecond;
			while (rate < mDelta)
			{
				mDelta -= rate;
				if (++mIndex >= mSpriteNames.Count)
				{
					mIndex = 0;
					mActive = loop;
				}
				if (mActive) mSprite.spriteName = mSpriteNames[mIndex];
			}
		}
	}

	// The atlas's sprites whose names start with the prefix, in name order.
	void RebuildSpriteList()
	{
		if (mSprite == null) mSprite = GetComponent<UISprite>();
		mSpriteNames.Clear();
		if (mSprite == null || mSprite.atlas == null) return;
		foreach (UISpriteData s in mSprite.atlas.spriteList)
			if (string.IsNullOrEmpty(namePrefix) || s.name.StartsWith(namePrefix)) mSpriteNames.Add(s.name);
		mSpriteNames.Sort();
	}

	public void ResetToBeginning()
	{
		mActive = true;
		mIndex = 0;
		mDelta = 0f;
		RebuildSpriteList();
		if (mSprite != null && mSpriteNames.Count > 0) mSprite.spriteName = mSpriteNames[0];
	}
}
