/*
 * Places a bubble sprite beside a point sprite and shows a 0 to 1 value as a whole percentage.
 * OnChange picks the side from the value's half, mirrors the sprite to face the point, and writes
 * the label. The offset is scaled by world scale once and cached until ResertBubblePositionOffset
 * recomputes it.
 */
using UnityEngine;
using Identifier;

namespace Com.Garledor.GameLib.UI
{
	public class MJUIBubble : MJUISprite
	{
		public MJUISprite point;
		public MJUILabel content;
		public Vector2 offset = Vector2.zero;
		private Vector3 offsetVector3 = Vector3.zero;

		int mValue;
		public int Value
		{
			get
			{
				return mValue;
			}
		}
		int mWidth = 0;
		private int Width
		{
			get
			{
				// A width of 0 is treated as unread, so a zero-width sprite is read again on each
				// access.
				if (mWidth == 0)
				{
					mWidth = sprite.width;
				}
				return mWidth;
			}
		}

		private bool isInitOffset = false;

		private Vector3 offsetVector
		{
			get
			{
				if (!isInitOffset)
				{
					offsetVector3 = new Vector3(offset.x * transform.lossyScale.x, offset.y * transform.lossyScale.y, 0);
					isInitOffset = true;
				}
				return offsetVector3;
			}
		}

		public void ResertBubblePositionOffset() {
			offsetVector3 = new Vector3(offset.x * transform.lossyScale.x, offset.y * transform.lossyScale.y, 0);
		}

		public void SetDirection(bool isfront)
		{
			if (isfront)
			{
				var tScale = sprite.transform.localScale;
				// Sets x scale to exactly 1 or -1, discarding any other x scale on the sprite.
				sprite.transform.localScale = new Vector3(1, tScale.y, tScale.z);
			}
			else
			{
				var tScale = sprite.transform.localScale;
				sprite.transform.localScale = new Vector3(-1, tScale.y, tScale.z);
			}
		}

		public void setPosition(Vector3 posi)
		{
			transform.position = posi;
		}
		void SetContent(float value)
		{
			// Example: 0.37 becomes 37 before FloatToInt; the label update is skipped when content
			// is unset.
			mValue = (value * 100f).FloatToInt();
			if (content == null)
			{
				return;
			}
			content.Text = Value.ToString();
		}

		public void OnChange(float value)
		{
			if (value < 0.5f)
			{
				//右边
				setPosition(point.sprite.transform.position + Vector3.right * Width * transform.lossyScale.x + offsetVector);
				SetDirection(false);
			}
			else
			{
				//左边
				setPosition(point.sprite.transform.position + offsetVector);
				SetDirection(true);
			}
			SetContent(value);
		}
		public void OnChangeBullet(float value)
		{
			if (value < 0.5f)
			{
				//右边
				setPosition(point.sprite.transform.position + offsetVector);
				SetDirection(true);
			}
			else
			{
				//左边
				setPosition(point.sprite.transform.position + offsetVector);
				SetDirection(true);
			}
		}

		public void SetContent(string value)
		{
			content.Text = value;
		}
	}
}
