// The UI library (Com.Garledor.GameLib widgets on NGUI): widgets built as prefabs would attach them,
// clicks and drags sent as NGUI sends them, animations driven by the frame loop, Lua through the wraps.
using System.Collections.Generic;
using Com.Garledor.GameLib;
using Com.Garledor.GameLib.Audio;
using Com.Garledor.GameLib.UI;
using Com.Garledor.GameLib.Utils;
using Com.Garledor.Huanle.MJ;
using UnityEngine;
using Xunit;

public class UILibraryTests
{
    /// <summary>
    /// SetParent with false keeps the new object's local position, rotation and scale relative to
    /// the parent.
    /// </summary>
    static T Make<T>(string name, Transform parent = null) where T : Component
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent, false);
        return go.AddComponent<T>();
    }

    static UISprite Sprite(string name, int width, Transform parent = null)
    {
        UISprite s = Make<UISprite>(name, parent);
        s.width = width;
        return s;
    }

    /// <summary>
    /// Fills in sprite names and sizes only, with no texture; the tests need only lookup by name
    /// and size.
    /// </summary>
    static UIAtlas Atlas(params (string name, int w, int h)[] sprites)
    {
        UIAtlas atlas = Make<UIAtlas>("atlas");
        foreach (var s in sprites) atlas.spriteList.Add(new UISpriteData { name = s.name, width = s.w, height = s.h });
        return atlas;
    }

    /// <summary>
    /// The state is named for lookup by name and points at the sprite it repaints with SpriteName.
    /// </summary>
    static MJUIStateExpress State(string name, string spriteName, UISprite target, Transform parent)
    {
        MJUIStateExpress st = Make<MJUIStateExpress>(name, parent);
        st.name = name;
        st.SpriteName = spriteName;
        st.mSprite = target;
        return st;
    }

    [Fact]
    public void TogglesAndInputAnswerNGUIClicksAndSubmit()
    {
        GameHarness.Start(GameHarness.Folder());

        // A switch: background with On/Off states, a thumb that slides to the side.
        MJUIDynamicToggle sw = Make<MJUIDynamicToggle>("switch");
        UISprite bg = Sprite("bg", 100, sw.transform);
        sw.Dsprite = bg.gameObject.AddComponent<MJUIDynamicSprite>();
        sw.Dsprite.States.Add(State("on", "switch_on", bg, bg.transform));
        sw.Dsprite.States.Add(State("off", "switch_off", bg, bg.transform));
        sw.Thumb = Sprite("thumb", 40, sw.transform).gameObject.AddComponent<MJUISprite>();
        var flips = new List<bool>();
        sw.OnBtnToggle += flips.Add;
        // The expected ±30 equals half of the 100-wide background minus the 40-wide thumb: (100 −
        // 40) / 2 = 30.
        sw.Init(false);
        Assert.Equal("switch_off", bg.spriteName);
        Assert.Equal(-30f, sw.Thumb.transform.localPosition.x, 3);

        sw.gameObject.SendMessage("OnClick");
        // flips holds only true, so Init(false) raised no toggle event; only the click did.
        Assert.Equal(new[] { true }, flips);
        Assert.Equal("switch_on", bg.spriteName);
        Assert.Equal(30f, sw.Thumb.transform.localPosition.x, 3);

        // An NGUI toggle whose onChange the prefab points at MJUIToggle.OnToggleChange.
        MJUIToggle toggle = Make<MJUIToggle>("music");
        UIToggle ui = toggle.gameObject.AddComponent<UIToggle>();
        // Binds by method name, as a prefab does, so the string must match the handler's name
        // exactly.
        EventDelegate.Add(ui.onChange, new EventDelegate(toggle, "OnToggleChange"));
        var states = new List<bool>();
        toggle.OnMJToggle += states.Add;
        toggle.gameObject.SendMessage("OnClick");
        toggle.gameObject.SendMessage("OnClick");
        // Each click flips the NGUI toggle, and its new value passes through to OnMJToggle; the
        // first click reports false.
        Assert.Equal(new[] { false, true }, states);

        // Input: value without markup, submit raises the value and drops the selection.
        MJUIInput input = Make<MJUIInput>("nick");
        input.mInput = input.gameObject.AddComponent<UIInput>();
        // NGUI colour and bold markup, expected to be stripped in both the submitted value and the
        // stored value.
        input.value = "[ff0000]Lucky[-] [b]Fish[/b]";
        input.mInput.selected = true;
        string submitted = null;
        input.OnValueSubmit += v => submitted = v;
        input.gameObject.SendMessage("OnSubmit");
        Assert.Equal("Lucky Fish", submitted);
        Assert.Equal("Lucky Fish", input.value);
        Assert.False(input.mInput.selected);
    }

    [Fact]
    public void ButtonClicksLongClicksSoundAndEffect()
    {
        GameHarness.Start(GameHarness.Folder());
        // The list is static, so clips registered by earlier tests are cleared first.
        AudioResourceList.Clear();
        var clip = new AudioClip { name = "Sound_Button" };
        AudioResourceList sounds = Make<AudioResourceList>("sounds");
        // The null slot comes first; the button sound is still expected to resolve to the named
        // clip.
        sounds.AudioList = new List<AudioClip> { null, clip };

        MJUIButtonWithLabel btn = Make<MJUIButtonWithLabel>("btn_ok");
        btn.label = Make<UILabel>("text", btn.transform).gameObject.AddComponent<MJUILabel>();
        btn.SignStr = "OK";
        btn.gameObject.AddComponent<MJUIMark>().Value = "ok";
        var got = new List<string>();
        btn.OnBtnClick += () => got.Add("click");
        btn.OnBtnClickSend += v => got.Add("send " + v);

        // Press down, press up, then click is the order NGUI sends. A short hold gives the plain
        // click and the send carrying the mark's value.
        btn.gameObject.SendMessage("OnPress", true);
        btn.gameObject.SendMessage("OnPress", false);
        btn.gameObject.SendMessage("OnClick");
        Assert.Equal(new[] { "click", "send ok" }, got);
        Assert.Equal("OK", btn.label.label.text);
        AudioSource sfx = AudioManager.Instance.GetComponent<AudioSource>();
        Assert.Same(clip, sfx.clip);
        Assert.True(sfx.isPlaying);

        // Held 600 ms or more: the long-click events instead.
        got.Clear();
        btn.OnBtnLongClickSend += v => got.Add("long " + v);
        btn.gameObject.SendMessage("OnPress", true);
        // The 650 ms sleep is 50 ms over the 600 ms limit, and it runs on the wall clock, not
        // harness frames.
        System.Threading.Thread.Sleep(650);
        btn.gameObject.SendMessage("OnPress", false);
        btn.gameObject.SendMessage("OnClick");
        // The plain click handler is still subscribed but got has only the long event, so a long
        // press replaces the click events.
        Assert.Equal(new[] { "long ok" }, got);

        // The button's effect runs while the button is enabled.
        MJUIButton fxBtn = Make<MJUIButton>("btn_fx");
        MJUIEffectLighting lamp = Sprite("glow", 10, fxBtn.transform).gameObject.AddComponent<MJUIEffectLighting>();
        TweenColor tc = lamp.gameObject.AddComponent<TweenColor>();
        // Disabling and enabling the button is expected to switch its child lighting effect's
        // TweenColor with it.
        fxBtn.enabled = false;
        Assert.False(tc.enabled);
        fxBtn.enabled = true;
        Assert.True(tc.enabled);
    }

    [Fact]
    public void TabsSwitchPanelsOnClick()
    {
        GameHarness.Start(GameHarness.Folder());
        MJUITabManager man = Make<MJUITabManager>("tabs");
        for (int i = 0; i < 2; i++)
        {
            MJUITab tab = Make<MJUITab>("tab" + i, man.transform);
            UISprite look = Sprite("look", 10, tab.transform);
            // Both states of a tab repaint the same look sprite, so reading either state's sprite
            // shows which one ran last.
            tab.Select = State("sel", "tab_sel", look, tab.transform);
            tab.UnSelect = State("unsel", "tab_unsel", look, tab.transform);
            tab.tabPanel = Make<MJUIContainer>("page" + i);
            man.tabs.Add(tab);
        }
        var changes = new List<int>();
        man.OnTabChange += changes.Add;
        // changes stays empty through Init; only the later click adds to it.
        man.Init(0);
        Assert.True(man.tabs[0].ISelect);
        Assert.False(man.tabs[1].ISelect);

        man.tabs[1].gameObject.SendMessage("OnClick");
        Assert.Equal(new[] { 1 }, changes);
        Assert.Equal(1, man.TabIndex);
        Assert.False(man.tabs[0].tabPanel.IsDispaly);
        Assert.True(man.tabs[1].tabPanel.IsDispaly);
        // Select.sprite is the shared look sprite, so tab 0 now shows its unselected image.
        Assert.Equal("tab_unsel", man.tabs[0].Select.sprite.spriteName);
        Assert.Equal("tab_sel", man.tabs[1].Select.sprite.spriteName);

        // Setting TabIndex from code raises OnTabChange as well, giving the sequence 1, 0.
        man.TabIndex = 0;
        Assert.Equal(new[] { 1, 0 }, changes);
        Assert.True(man.tabs[0].IsActive);
        Assert.False(man.tabs[1].IsActive);
    }

    [Fact]
    public void DragMovesTheContentAndReleaseCentresTheNearestChild()
    {
        GameHarness.Start(GameHarness.Folder());
        Camera cam = Make<Camera>("UICamera");
        cam.orthographic = true;
        // An orthographic size of 320 against a 640-pixel-high screen makes one world unit equal
        // one screen pixel, and (480, 320) is the screen centre.
        cam.orthographicSize = 320;
        cam.transform.position = new Vector3(0, 0, -100);
        UICamera.currentCamera = cam;

        Transform ui = new GameObject("UI Root").transform;
        UIPanel panel = Make<UIPanel>("rooms", ui);
        // A clip area 300 wide and 100 high centred on the panel origin.
        panel.clipRange = new Vector4(0, 0, 300, 100);
        MJUIDragContainer drag = panel.gameObject.AddComponent<MJUIDragContainer>();
        drag.iOSDragEmulation = false;
        MJUIDragCenter center = Make<MJUIDragCenter>("grid", panel.transform);
        var items = new List<MJUIDragElement>();
        for (int i = 0; i < 4; i++)
        {
            MJUIDragElement item = Make<UIWidget>("room" + i, center.transform).gameObject.AddComponent<MJUIDragElement>();
            // Rooms sit at x = 0, 100, 200 and 300; after the first frame room0 is reported as
            // centred.
            item.transform.localPosition = new Vector3(100 * i, 0, 0);
            items.Add(item);
        }
        var fixedOn = new List<GameObject>();
        center.OnCenterFixed += fixedOn.Add;
        GameHarness.Frames(1);
        Assert.Equal(new[] { items[0].gameObject }, fixedOn);

        // Touch the second room and drag left by 100 pixels in two moves, as UICamera sends it.
        GameObject touched = items[1].gameObject;
        UICamera.currentTouchID = 0;
        UICamera.currentTouch = new UICamera.MouseOrTouch { pos = new Vector2(480, 320) };
        UICamera.lastHit = new RaycastHit { point = Vector3.zero };
        touched.SendMessage("OnPress", true);
        foreach (float x in new[] { 430f, 380f })
        {
            var t = UICamera.currentTouch;
            // As UICamera does it: 480 → 430 → 380 gives deltas of −50 and −50 and a total delta
            // of −100.
            t.delta = new Vector2(x - t.pos.x, 0);
            t.totalDelta += t.delta;
            t.pos = new Vector2(x, 320);
            touched.SendMessage("OnDrag", t.delta);
        }
        // The panel position and the clip centre move by equal and opposite amounts (−50 and +50),
        // so the clipped area stays over the same world point.
        Assert.Equal(-50f, panel.transform.localPosition.x, 3);
        Assert.Equal(50f, panel.clipRange.x, 3);
        touched.SendMessage("OnPress", false);

        // Releasing reports the touched room as the new centre before the movement finishes.
        Assert.Equal(touched, fixedOn[1]);
        GameHarness.Until(() => Mathf.Abs(touched.transform.position.x) < 0.01f, 3f);
        // Once room1 is at world x 0, the clip centre equals its local x, 100.
        Assert.Equal(100f, panel.clipRange.x, 2);
        GameHarness.Frames(10);
        // The centred room is at full scale, while room3, two slots away, is expected at 0.7.
        Assert.Equal(Vector3.one, touched.transform.localScale);
        Assert.Equal(new Vector3(0.7f, 0.7f, 1f), items[3].transform.localScale);
    }

    [Fact]
    public void DisplayWidgetsShowTheirValues()
    {
        GameHarness.Start(GameHarness.Folder("ui"));

        MJUIProgressBar bar = Make<MJUIProgressBar>("bar");
        bar.gameObject.AddComponent<UISlider>();
        var progress = new List<float>();
        bar.OnProgress += progress.Add;
        bar.Value = 0.25f;
        bar.Value = 1.5f;
        // The setter clamps 1.5 to 1, and the event receives the clamped value.
        Assert.Equal(new[] { 0.25f, 1f }, progress);
        Assert.Equal(1f, bar.Value);

        MJUIStar star = Make<MJUIStar>("stars");
        star.stars = new[] { Sprite("s1", 10, star.transform), Sprite("s2", 10, star.transform), Sprite("s3", 10, star.transform) };
        // A count larger than the three stars shows them all without throwing.
        star.Count = 5;
        Assert.All(star.stars, s => Assert.True(s.gameObject.activeSelf));
        star.Count = 1;
        Assert.Equal(new[] { true, false, false }, System.Array.ConvertAll(star.stars, s => s.gameObject.activeSelf));

        // "12125" in the gold font on a copy of a prefab's five sprites: sprites from the atlas,
        // laid out with the 12-pixel overlap.
        UIAtlas atlas = Atlas(("font_index_1", 30, 40), ("font_index_2", 30, 40), ("font_index_5", 30, 40));
        // The digit sprites and their layout come from the prefab in the bundle in the persistent
        // data folder.
        AssetBundle bundle = AssetBundle.CreateFromMemoryImmediate(System.IO.File.ReadAllBytes(Application.persistentDataPath + "/score.assetbundle"));
        MJUIMultTextureFont font = ((GameObject)Object.Instantiate(bundle.Load("Score"))).GetComponent<MJUIMultTextureFont>();
        UISprite[] digits = font.GetComponentsInChildren<UISprite>();
        // Each digit sprite gets the test atlas so that the font_index_ names resolve.
        foreach (UISprite s in digits) s.atlas = atlas;
        font.Text = "12125";
        Assert.Equal(new[] { "font_index_1", "font_index_2", "font_index_1", "font_index_2", "font_index_5" }, System.Array.ConvertAll(digits, s => s.spriteName));
        // Each character selects font_index_ plus its digit, and the x positions rise by 6 from 3.
        Assert.Equal(new[] { 3f, 9f, 15f, 21f, 27f }, System.Array.ConvertAll(digits, s => s.transform.localPosition.x));

        // Bubble over a slider point: right of it below one half, flipped, showing the percent.
        MJUIBubble bubble = Sprite("bubble", 50).gameObject.AddComponent<MJUIBubble>();
        bubble.point = Sprite("point", 10).gameObject.AddComponent<MJUISprite>();
        bubble.point.transform.position = new Vector3(100, 0, 0);
        bubble.content = Make<UILabel>("pct").gameObject.AddComponent<MJUILabel>();
        bubble.OnChange(0.3f);
        // The bubble is 50 wide and the point is at x 100, so at 0.3 it sits at 100 + 50 = 150,
        // mirrored, and shows 0.3 × 100 = 30.
        Assert.Equal(new Vector3(150, 0, 0), bubble.transform.position);
        Assert.Equal(-1f, bubble.transform.localScale.x);
        Assert.Equal("30", bubble.content.Text);
        bubble.OnChange(0.8f);
        // At 0.8 it returns over the point and shows 80 on the same label.
        Assert.Equal(new Vector3(100, 0, 0), bubble.transform.position);
        Assert.Equal("80", bubble.content.label.text);

        MJUIHead head = Make<MJUIHead>("head");
        head.spr_head = Sprite("face", 60, head.transform).gameObject.AddComponent<MJUISprite>();
        head.SetHeadWithMark(7);
        Assert.Equal("7", head.spr_head.sprite.spriteName);
        // An empty mark hides the head sprite instead of naming a sprite.
        head.SetHeadWithMark("");
        Assert.False(head.spr_head.IsDispaly);

        MJUITexture tex = Make<UITexture>("photo").gameObject.AddComponent<MJUITexture>();
        var t2d = new Texture2D(64, 32);
        tex.mainTexture = t2d;
        // Assigning null keeps the previous texture.
        tex.mainTexture = null;
        Assert.Same(t2d, tex.UTexture.mainTexture);
    }

    [Fact]
    public void StatesAndDirectiveSwitchSprites()
    {
        GameHarness.Start(GameHarness.Folder());
        var logs = new List<string>();
        // Only errors are collected. The handler is removed in finally because the Application
        // event is static and would outlive the test.
        Application.LogCallback log = (c, s, t) => { if (t == LogType.Error) logs.Add(c); };
        Application.logMessageReceived += log;
        try
        {
            MJUIDirective dir = Make<MJUIDirective>("pages");
            dir.Signs = new MJUIDynamicSprite[2];
            for (int i = 0; i < 2; i++)
            {
                UISprite dot = Sprite("dot" + i, 10, dir.transform);
                dir.Signs[i] = dot.gameObject.AddComponent<MJUIDynamicSprite>();
                dir.Signs[i].States.Add(State("On", "dot_on", dot, dot.transform));
                dir.Signs[i].States.Add(State("Off", "dot_off", dot, dot.transform));
            }
            // Index 1 turns sign 1 to On and sign 0 to Off.
            dir.Index = 1;
            Assert.Equal("dot_off", dir.Signs[0].sprite.spriteName);
            Assert.Equal("dot_on", dir.Signs[1].sprite.spriteName);

            // By name, ignoring case; an unknown name is logged and changes nothing.
            dir.Signs[1].StateName = "OFF";
            Assert.Equal("dot_off", dir.Signs[1].sprite.spriteName);
            dir.Signs[1].StateName = "blink";
            Assert.Equal("dot_off", dir.Signs[1].sprite.spriteName);
            Assert.Contains("Can't Get The State : blink", logs);

            // A location state moves the sign over itself on its axis.
            UISprite sign = Sprite("sign", 10);
            sign.transform.position = new Vector3(5, 7, 0);
            MJUIStateLocation loc = Make<MJUIStateLocation>("slot");
            loc.mSprite = sign;
            loc.transform.position = new Vector3(40, 90, 0);
            loc.OnState();
            // The sign takes x from the slot (40) and keeps its own y (7).
            Assert.Equal(new Vector3(40, 7, 0), sign.transform.position);
        }
        finally { Application.logMessageReceived -= log; }
    }

    [Fact]
    public void AnimationsRunInTheFrameLoopAndFromLua()
    {
        GameHarness.Start(GameHarness.Folder("ui"));

        MJUIAnimaitonMove move = Make<MJUIAnimaitonMove>("panel");
        move.From = new Vector3(0, -640, 0);
        move.To = Vector3.zero;
        move.duration = 0.5f;
        MJUIAnimationScale scale = Make<MJUIAnimationScale>("badge");
        scale.From = Vector3.zero;
        scale.To = Vector3.one;
        scale.duration = 0.3f;
        int moved = 0, shrunk = 0;
        move.OnAniInFinish += () => moved++;
        scale.OnAniOutFinish += () => shrunk++;

        GameHarness.Lua.CallLuaFunction("UiTest.Show", move, scale);
        // Right after the Lua call the panel is at From, not yet moved.
        Assert.Equal(new Vector3(0, -640, 0), move.transform.localPosition);
        GameHarness.Frames(8);
        float y = move.transform.localPosition.y;
        // Eight frames into the 0.5 s move, y must be strictly between the ends and no finish has
        // fired.
        Assert.InRange(y, -500f, -100f);
        Assert.Equal(0, moved);
        GameHarness.Until(() => moved == 1, 1f);
        Assert.Equal(Vector3.zero, move.transform.localPosition);
        Assert.Equal(1, shrunk);
        // The scale's out animation ends on From, zero, and fires OnAniOutFinish once.
        Assert.Equal(Vector3.zero, scale.transform.localScale);

        // Rotate turns at `speed` degrees a second until paused.
        MJUIRotate rot = Make<MJUIRotate>("light");
        GameHarness.Frames(30);
        // No speed is set, so the default speed gives 6 degrees after 30 frames.
        Assert.Equal(6f, rot.transform.localEulerAngles.z, 1);
        rot.Pause();
        GameHarness.Frames(10);
        Assert.Equal(6f, rot.transform.localEulerAngles.z, 1);

        // Shake swings to +12 degrees, then to -12, and drops its tweens when disabled.
        MJUIShake shake = Make<MJUIShake>("bell");
        GameHarness.Frames(27);
        Assert.Equal(12f, shake.transform.localEulerAngles.z, 1);
        // Hidden and shown again, it starts one swing afresh: the hidden swing's loop has stopped.
        shake.gameObject.SetActive(false);
        shake.gameObject.SetActive(true);
        GameHarness.Frames(27);
        Assert.Equal(12f, shake.transform.localEulerAngles.z, 1);
        GameHarness.Frames(30);
        // The swing to −12 degrees reads as 348, because Unity reports Euler angles in the range 0
        // to 360.
        Assert.Equal(348f, shake.transform.localEulerAngles.z, 1);
        shake.enabled = false;
        GameHarness.Frames(1);
        // Removed tweeners disappear after a frame, since Unity carries out Destroy at the end of
        // the frame.
        Assert.Empty(shake.GetComponents<UITweener>());

        // A one-shot sprite animation plays its frames, then hides its object.
        MJUISpriteAnimation fx = Make<MJUISpriteAnimation>("boom");
        UISprite frames = Sprite("frames", 10, fx.transform);
        frames.atlas = Atlas(("boom_0", 8, 8), ("boom_1", 8, 8), ("boom_2", 8, 8));
        UISpriteAnimation ani = frames.gameObject.AddComponent<UISpriteAnimation>();
        ani.namePrefix = "boom_";
        ani.loop = false;
        fx.ReStart();
        // ReStart begins at the first frame; the last frame must appear within 0.2 s, and the
        // object must hide within 1 s.
        Assert.Equal("boom_0", frames.spriteName);
        GameHarness.Until(() => frames.spriteName == "boom_2", 0.2f);
        GameHarness.Until(() => !fx.gameObject.activeSelf, 1f);

        // Lighting effect: its colour tween runs while the effect is on.
        MJUIEffectLighting lamp = Sprite("lamp", 10).gameObject.AddComponent<MJUIEffectLighting>();
        TweenColor tc = lamp.gameObject.AddComponent<TweenColor>();
        tc.from = Color.white;
        tc.to = new Color(1, 1, 1, 0);
        tc.enabled = false;
        lamp.OnEffect();
        // OnEffect sets the tween's duration to between 1.1 and 1.2 seconds and starts it.
        Assert.InRange(tc.duration, 1.1f, 1.2f);
        GameHarness.Frames(15);
        float a = lamp.sprite.alpha;
        Assert.InRange(a, 0.3f, 0.7f);
        lamp.OnDie();
        GameHarness.Frames(5);
        // After OnDie the alpha stays where it was five frames earlier.
        Assert.Equal(a, lamp.sprite.alpha);
    }

    [Fact]
    public void LayoutFollowsTheScreenAgainstTheDesignSize()
    {
        GameHarness.Start(GameHarness.Folder());
        try
        {
            // The screen is 1136 × 640 against a 960 × 640 design, a factor of 1136 / 960.
            Screen.width = 1136;
            UIWidget bgw = Make<UIWidget>("bg");
            bgw.width = 960;
            MJUIOffset bg = bgw.gameObject.AddComponent<MJUIOffset>();
            bg.Mode = MJUIOffset.AdjustMode.Background;
            var rightGo = new GameObject("right");
            rightGo.transform.localPosition = new Vector3(480, 0, 0);
            MJUIOffset right = rightGo.AddComponent<MJUIOffset>();
            UIPanel panel = Make<UIPanel>("list");
            panel.clipRange = new Vector4(0, 0, 960, 400);
            panel.gameObject.AddComponent<MJUIAutoPanel>();
            MJUIGrid grid = Make<MJUIGrid>("grid");
            grid.cellWidth = 120;
            for (int i = 0; i < 3; i++) Make<UIWidget>("cell" + i, grid.transform);

            MJUIRoot root = Make<MJUIRoot>("UI Root");
            Camera cam = Make<UICamera>("Camera", root.transform).gameObject.AddComponent<Camera>();
            GameHarness.Frames(1);
            Assert.Equal(1f, cam.orthographicSize);

            // The right edge moves from 480 to half the new width, 568. The clip width grows from
            // 960 to 1136.
            Assert.Equal(568f, right.transform.localPosition.x, 3);
            Assert.Equal(1136f, panel.clipRange.z, 3);
            // Cells 120 apart become 120 × 1136 / 960 = 142 apart.
            Assert.Equal(new[] { 0f, 142f, 284f }, System.Array.ConvertAll(new[] { 0, 1, 2 }, i => (float)System.Math.Round(grid.transform.GetChild(i).localPosition.x, 3)));
            // Background widget was read before the change: width is taken from the cached size.
            Assert.Equal(1140, bgw.width);
            // orthographicSize 1 gives a view 2 units tall, so 640 design pixels fill it at a
            // scale of 2 / 640.
            Assert.Equal(2f / 640f, root.transform.localScale.x, 6);
            // 3:2 at twice the pixels: the design height still fills the screen.
            Screen.width = 1920;
            Screen.height = 1280;
            GameHarness.Frames(1);
            Assert.Equal(2f / 640f, root.transform.localScale.x, 6);
            // Narrower than 3:2: the design width fills the screen.
            Screen.width = 960;
            Screen.height = 720;
            GameHarness.Frames(1);
            // At 4:3 the 960 design width fills the screen, so the virtual height is 960 × 720 /
            // 960 = 720 and the scale is 2 / 720.
            Assert.Equal(2f / 720f, root.transform.localScale.x, 6);
        }
        finally { Screen.width = 960; Screen.height = 640; }
    }

    [Fact]
    public void HelpersConvertFindAndMarkFromLua()
    {
        GameHarness.Start(GameHarness.Folder("ui"));

        Assert.Equal("999", StringHelper.FormatIntegerScore(999));
        // Values of 10 000 and above are divided by 10 000 (万), and those of 100 000 000 and above
        // by 100 000 000 (亿), keeping decimals.
        Assert.Equal("1.2345万", StringHelper.FormatIntegerScore(12345));
        Assert.Equal("2.5亿", StringHelper.FormatIntegerScore(250000000));
        Assert.Equal("金币", StringHelper.ByteArray2GBKString(new byte[] { 0xE9, 0x87, 0x91, 0xE5, 0xB8, 0x81, 0, 0x41 }));
        // IntToCount cuts off the fraction: 123456 gives 12.3456 → 12万, and 312345678 gives 3.12…
        // → 3亿.
        Assert.Equal("12万", 123456UL.IntToCount());
        Assert.Equal("3亿", 312345678UL.IntToCount());
        // FormatToIndex pads to two digits and FormatToOnLineCount to three; Fiter removes the
        // listed characters, and FloatToInt truncates 2.7 to 2.
        Assert.Equal("05", 5.FormatToIndex());
        Assert.Equal("007", 7u.FormatToOnLineCount());
        Assert.Equal("abc", "a-b_c".Fiter(new[] { '-', '_' }));
        Assert.Equal(2, 2.7f.FloatToInt());
        Assert.Equal("click", Make<AudioMap>("audio").Map[AudioSituation.Click]);

        Transform root = new GameObject("Root").transform;
        UIPanel panel = root.gameObject.AddComponent<UIPanel>();
        UILabel label = Make<UILabel>("Seat_Name", Make<UIWidget>("Seat2", root).transform);
        // "name" finds Seat_Name, so the match ignores case.
        Assert.Same(label.gameObject, root.gameObject.FindInChildByContainStr("name"));
        Assert.Same(panel, label.gameObject.GetCompentInParent<UIPanel>());
        // Two widgets are counted, Seat2 and the Seat_Name label; root carries only a UIPanel.
        Assert.Equal(2, root.gameObject.GetCompentsContainChild<UIWidget>().Count);
        Assert.Same(label.transform, root.FindGameObjectTransformByName("Seat_Name"));
        // Called on an unrelated object, the search still finds the label, so it is not limited to
        // that object's children.
        Assert.Same(label.gameObject, new GameObject("x").FindByContainStr("seat_n"));

        MJUIMark mark = label.gameObject.AddComponent<MJUIMark>();
        MJUIMultTextureFont font = Make<MJUIMultTextureFont>("score");
        font.MSprites = new List<MJUISprite> { Sprite("d", 10, font.transform).gameObject.AddComponent<MJUISprite>() };
        // The Lua function returns the value it sets on the mark and hides the font's sprite.
        object[] back = GameHarness.Lua.CallLuaFunction("UiTest.Mark", mark, font);
        Assert.Equal("seat_2", back[0]);
        Assert.Equal("seat_2", mark.Value);
        Assert.False(font.MSprites[0].IsDispaly);
    }
}
