using System.Linq;
using UnityEngine;
using Xunit;
using BA = ManualButton.ButtonAction;
using DS = ScreenManager.DisplayStyle;

// The GUI, layout, mesh, render-target, spline and animation components, placed on objects as a scene holds them.
public class GuiTests : World
{
	// scene scripts on the GUI's buttons; what their action does is counted
	class ActionButton : PushButton { public int actions; public override void DoButtonAction() { actions++; } }
	class CheckBox : StateButton { public int actions; public override void DoButtonAction() { actions++; } }
	// counts what a camera renders
	class Renders : MonoBehaviour { public int count; void OnPostRender() { count++; } }

	static Material Mat(string name)
	{
		Material m = new Material(Shader.Find("Diffuse"));
		m.name = name;
		return m;
	}

	static GuiManager Gui() { return Scenes.Camera().AddComponent<GuiManager>(); }

	static Mesh Plane(float w, float h)
	{
		Mesh mesh = new Mesh();
		mesh.vertices = new[] { new Vector3(-w / 2, -h / 2, 0), new Vector3(w / 2, -h / 2, 0), new Vector3(-w / 2, h / 2, 0), new Vector3(w / 2, h / 2, 0) };
		mesh.triangles = new[] { 0, 2, 1, 2, 3, 1 };
		return mesh;
	}

	// a w x h quad with its material and a collider of its mesh
	static GameObject Shape(GameObject go, float w, float h)
	{
		go.AddComponent<MeshFilter>().mesh = Plane(w, h);
		go.AddComponent<MeshRenderer>().sharedMaterial = Mat(go.name);
		go.AddComponent<MeshCollider>();
		return go;
	}

	static GameObject Quad(string name, Vector3 position, float w, float h, params System.Type[] components)
	{
		GameObject go = Shape(new GameObject(name), w, h);
		go.transform.position = position;
		foreach (System.Type t in components)
			go.AddComponent(t);
		return go;
	}

	static ActionButton Button(string name, Vector3 position) { return Quad(name, position, 4, 2).AddComponent<ActionButton>(); }

	// a localised text with its font's material
	static GameObject Text(GameObject go, GameObject parent)
	{
		go.AddComponent<MeshRenderer>().sharedMaterial = Mat("font");
		go.AddComponent<TextMesh>();
		go.AddComponent<LocalizeText>();
		go.transform.parent = parent.transform;
		return go;
	}

	// a finger on the screen over a world point for a frame; Unity's mouse emulation holds "Drop" while it presses
	static void Touch(Vector3 world, bool pressed)
	{
		Vector3 screen = Camera.main.WorldToScreenPoint(world);
		Input.SetTouches(new Vector2(screen.x, screen.y));
		Input.mousePosition = screen;
		Input.SetButton("Drop", pressed);
		Engine.Frame();
	}

	static void Click(Vector3 world)
	{
		Touch(world, false);
		Touch(world, true);
		Touch(world, false);
	}

	static string Material(GameObject go) { return go.renderer.sharedMaterial.name; }

	[Fact]
	public void ButtonsSwapTheirMaterialsAndFireOnceOnPressAndRelease()
	{
		Gui();
		ActionButton button = Button("Button", new Vector3(0, 8, 0));
		button.NormalMaterial = Mat("normal");
		button.HoverMaterial = Mat("hover");
		button.PressMaterial = Mat("press");
		CheckBox box = Quad("Check", new Vector3(0, -8, 0), 3, 3).AddComponent<CheckBox>();
		box.checkedNormalMaterial = Mat("on");
		Engine.Frame();
		Vector3 at = button.transform.position;

		Touch(at, false);
		Assert.Equal("hover", Material(button.gameObject));
		Touch(at, true);
		Assert.Equal("press", Material(button.gameObject));
		Touch(at, false);
		Assert.Equal(1, button.actions);
		Touch(at, true);
		Touch(new Vector3(12, 0, 0), false);	// let go elsewhere: no action
		Assert.Equal("normal", Material(button.gameObject));
		Assert.Equal(1, button.actions);

		Click(box.transform.position);
		Touch(Vector3.zero, false);
		Assert.True(box.ClickState);
		Assert.Equal("on", Material(box.gameObject));
		Assert.Equal(1, box.actions);
		Touch(box.transform.position, true);
		Touch(new Vector3(12, 0, 0), false);	// let go elsewhere: neither action nor change (issue #22, find 21)
		Assert.True(box.ClickState);
		Assert.Equal("on", Material(box.gameObject));
		Assert.Equal(1, box.actions);
	}

	// issue #22, finds 2 and 11: buttons join the GUI layer (8), which a GUI camera may draw alone; an inactive button ignores its key too
	[Fact]
	public void ButtonsJoinTheGuiLayerAndAnInactiveButtonIgnoresItsKey()
	{
		Gui().camera.cullingMask = 1 << 8;
		ActionButton button = Button("Button", new Vector3(0, 8, 0));
		button.RespondToKeyPress = KeyCode.Escape;
		Engine.Frame();
		Click(button.transform.position);
		Assert.Equal(1, button.actions);
		button.IsActive = false;
		Input.SetKey(KeyCode.Escape, true);
		Engine.Frame();
		Assert.Equal(1, button.actions);
		Input.SetKey(KeyCode.Escape, false);
		button.IsActive = true;
		Engine.Frame();
		Input.SetKey(KeyCode.Escape, true);
		Engine.Frame();
		Assert.Equal(2, button.actions);
	}

	// issue #22, find 3: the place in front of a GUI object, in its parent's space
	[Fact]
	public void GuiObjectGivesThePlaceInFrontOfItInItsParentsSpace()
	{
		Gui();	// the camera at (0, 8, -20)
		GameObject panel = new GameObject("Panel");
		panel.transform.position = new Vector3(0, 5, 0);
		GuiObject label = Quad("Label", new Vector3(0, 8, 0), 2, 1, typeof(GuiObject)).GetComponent<GuiObject>();
		label.transform.parent = panel.transform;
		Assert.Equal(new Vector3(0, 8, -2), label.InFrontOfPos(2));
		Assert.Equal(new Vector3(0, 3, -2), label.InFrontOfLocal(panel, 2));
	}

	[Fact]
	public void SliderBarAndScrollBarTurnADragIntoAValue()
	{
		Gui();
		SliderBar slider = Quad("Slider", Vector3.zero, 10, 2).AddComponent<SliderBar>();
		slider.sliderButton = new GameObject("Knob");
		slider.buttonMaxRange = new Vector3(10, 0, 0);
		Touch(new Vector3(-2.5f, 0, 0), false);
		Touch(new Vector3(-2.5f, 0, 0), true);
		Assert.Equal(0.25f, slider.Percentage, 3);
		Touch(new Vector3(30, 5, 0), true);	// dragged past the end: the slider keeps the focus
		Assert.Equal(0.99f, slider.Percentage, 3);
		Assert.Equal(9.9f, slider.sliderButton.transform.localPosition.x, 3);
		Touch(new Vector3(30, 5, 0), false);

		ScrollBar bar = new GameObject("Music Volume").AddComponent<ScrollBar>();
		bar.transform.position = new Vector3(0, 10, 0);
		bar.dir = ScrollBar.Direction.Horizontal;
		bar.MouseMin = -5;
		bar.MouseMax = 5;
		bar.Scale = 10;
		bar.ScrollButton = Quad("Handle", Vector3.zero, 1, 1);
		bar.ScrollButton.transform.parent = bar.transform;
		bar.action = ScrollBar.ScrollState.Music;
		Engine.Frame();
		Touch(bar.ScrollButton.transform.position, true);
		Touch(new Vector3(-2, 10, 0), true);
		Touch(new Vector3(-2, 10, 0), false);
		Assert.Equal(0.3f, GameState.Instance.GetMusicVolume(), 3);
		Assert.Equal(-2f, bar.ScrollButton.transform.position.x, 3);
	}

	[Fact]
	public void ScrollAreaScrollsByDragWheelAndMomentumAndItsActorFollows()
	{
		Gui();
		ScrollArea area = Quad("Scroll", new Vector3(0, 8, 0), 10, 10).AddComponent<ScrollArea>();
		area.scrollRate = 0.01f;
		area.useMomentum = true;
		area.T = 0.5f;
		ScrollActor actor = new GameObject("Page").AddComponent<ScrollActor>();
		actor.scrollArea = area;
		actor.endPos = new Vector3(0, 10, 0);
		Touch(new Vector3(0, 9, 0), true);
		Touch(new Vector3(0, 8, 0), true);
		Assert.Equal(0.49f, area.T, 3);
		Touch(new Vector3(0, 8, 0), false);
		Host.Frames(200);	// the flick goes on, slowing, and stops
		float flung = area.T;
		Assert.InRange(flung, 0.2f, 0.3f);
		Engine.Frame();
		Assert.Equal(flung, area.T);
		Assert.Equal(flung * 10, actor.transform.localPosition.y, 3);

		Input.SetAxis("Mouse ScrollWheel", -10);
		Engine.Frame();
		Assert.Equal(flung + 0.1f, area.T, 3);
	}

	// issue #22, finds 8 and 13: a touch that goes at once to a button beside leaves no drag behind; no window, no camera to restore
	[Fact]
	public void ScrollAreaStartsEachTouchAfreshAndTakesAFocusChangeWithoutAWindow()
	{
		Gui();
		ScrollArea area = Quad("Scroll", new Vector3(0, 8, 0), 10, 10).AddComponent<ScrollArea>();
		area.scrollRate = 0.01f;
		area.useMomentum = true;
		area.T = 0.5f;
		ActionButton beside = Button("Beside", new Vector3(8, 8, 0));
		Touch(new Vector3(0, 9, 0), true);
		Touch(beside.transform.position, true);
		Touch(beside.transform.position, false);
		Touch(new Vector3(0, 6, 0), true);	// a new touch on the area, not yet moved
		Touch(new Vector3(0, 6, 0), false);
		Assert.Equal(0.5f, area.T);

		Engine.SetFocus(false);
		Engine.SetFocus(true);
		Assert.False(LoggedErrors());
	}

	[Fact]
	public void VirtualWindowPassesAClickToTheButtonItShows()
	{
		Gui();
		ActionButton button = Button("Shown", new Vector3(100, 10, 0));
		Camera view = new GameObject("Window Camera").AddComponent<Camera>();
		view.transform.position = new Vector3(95, 5, -20);
		view.transform.localScale = new Vector3(10, 10, 1);	// the texture's 0..1 across the area shown
		Quad("Window", new Vector3(0, 8, 0), 8, 8).AddComponent<VirtualWindow>().cameraRedirect = view;
		Touch(new Vector3(0, 8, 0), false);
		Assert.True(button.IsHovering);
		Touch(new Vector3(0, 8, 0), true);
		Assert.True(button.IsButtonPressed());
		Touch(new Vector3(0, 8, 0), false);
		Assert.Equal(1, button.actions);
	}

	[Fact]
	public void TooltipShowsTheLocalisedTipInAFittedBoxAfterItsDelay()
	{
		GuiManager gui = Gui();
		gui.tooltipPrefab = Scenes.Prefab("Tooltip", typeof(Tooltip));
		GameObject text = Text(Scenes.Prefab("Text"), gui.tooltipPrefab);
		text.AddComponent<MeshFilter>().mesh = Plane(6, 1);	// the glyphs
		gui.tooltipPrefab.GetComponent<Tooltip>().text = text.GetComponent<LocalizeText>();
		GameObject go = Quad("Store", new Vector3(0, 8, 0), 4, 2, typeof(GuiObject));
		go.GetComponent<GuiObject>().toolTip = "StoreError";
		Touch(go.transform.position, false);
		Host.Frames(25);
		Assert.Null(gui.currentToolTip);
		Host.Frames(10);
		GameObject tip = gui.currentToolTip;
		Assert.Equal("Unable to connect to the store", tip.GetComponentInChildren<TextMesh>().text);
		Assert.Equal(new Vector3(6.5f, 1.5f, 0), tip.GetComponent<MeshFilter>().mesh.bounds.size);
		Assert.True(tip.transform.position.y > go.transform.position.y);	// above the object
		Touch(new Vector3(12, 0, 0), false);
		Assert.False(tip);
	}

	[Fact]
	public void DialogSlidesInHoldsTheModalFocusAndClosesWithItsCallback()
	{
		Gui();
		ActionButton behind = Button("Behind", new Vector3(0, -8, 0));
		DialogController dialog = new GameObject("Dialog").AddComponent<DialogController>();
		dialog.landscapePos = new Vector3(0, 8, 0);
		ActionButton ok = Button("OK", Vector3.zero);
		ok.transform.parent = dialog.transform;
		Host.Frames(10);
		Assert.InRange(dialog.transform.position.y, 9f, 29f);
		Host.Frames(20);
		Assert.Equal(8f, dialog.transform.position.y, 3);
		Click(behind.transform.position);
		Click(ok.transform.position);
		Assert.Equal(0, behind.actions);
		Assert.Equal(1, ok.actions);

		int closed = 0;
		dialog.CloseDialog(delegate { closed++; });
		Host.Frames(10);
		Assert.Equal(0, closed);
		Host.Frames(20);
		Assert.Equal(1, closed);
		Assert.False(dialog);
		Click(behind.transform.position);
		Assert.Equal(1, behind.actions);
	}

	[Fact]
	public void CloseAllDialogsZoomsAndFadesEveryDialogOut()
	{
		Gui();
		GameObject go = Quad("Notice", Vector3.zero, 10, 6);
		NotificationDialogController notice = go.AddComponent<NotificationDialogController>();
		notice.animationStyle = DialogController.AnimationEffect.ZoomFade;
		notice.titleText = Text(new GameObject("Title"), go).GetComponent<LocalizeText>();
		notice.SetNotification("StoreError", "PleaseWait");
		DialogController other = new GameObject("Other").AddComponent<DialogController>();
		Host.Frames(10);
		Assert.InRange(go.transform.localScale.x, 0.1f, 0.9f);
		Host.Frames(20);
		Assert.Equal(Vector3.one, go.transform.localScale);
		Assert.Equal("Unable to connect to the store", notice.titleText.GetComponent<TextMesh>().text);

		DialogController.CloseAllDialogs();
		Host.Frames(30);
		Assert.False(go || other || DialogController.IsADialogOpen);
	}

	[Fact]
	public void NotifyWindowClosesAfterItsSecondsOrWaitsWithDotsForTheStoreError()
	{
		GameObject prefab = Scenes.Prefab("Notify Window");
		NotifyWindow window = prefab.AddComponent<NotifyWindow>();
		window.textObj1 = Text(Scenes.Prefab("Line 1"), prefab);
		window.textObj2 = Text(Scenes.Prefab("Line 2"), prefab);
		window.textObj3 = Text(Scenes.Prefab("Line 3"), prefab);
		GameState.Instance.notifyWindowPrefab = prefab;
		System.Func<string> lines = () => string.Join("|", new[] { window.textObj1, window.textObj2, window.textObj3 }.Select(t => t.GetComponent<TextMesh>().text));

		GameState.Instance.OpenNotificationWindow("Thank you", "25 coins have been", "received", 3);
		window = Object.FindObjectOfType(typeof(NotifyWindow)) as NotifyWindow;
		Engine.Frame();
		Assert.Equal("Thank you|25 coins have been|received", lines());
		Host.Frames(85);
		Assert.True(window);
		Host.Frames(10);
		Assert.False(window);

		GameState.Instance.OpenNotificationWindow("", "", "", 1);
		window = Object.FindObjectOfType(typeof(NotifyWindow)) as NotifyWindow;
		window.SetWaitingNotification(5);
		string dots = "";
		for (int second = 0; second < 5; second++)
		{
			Host.Frames(second == 0 ? 15 : 30);
			dots += lines() + " ";
		}
		Assert.Equal("|Please Wait| |Please Wait.| |Please Wait..| |Please Wait...| |Please Wait| ", dots);
		Host.Frames(20);
		Assert.Equal("|Unable to connect to the store|", lines());
		Host.Frames(150);
		Assert.False(window);
	}

	[Fact]
	public void AnimateZoomFadeZoomsAndFadesInAndOutAndGoesWhenAsked()
	{
		GameObject go = Quad("Popup", Vector3.zero, 4, 4);
		go.transform.localScale = Vector3.one * 2;
		AnimateZoomFade zoom = go.AddComponent<AnimateZoomFade>();
		Engine.Frame();
		Assert.Equal(Vector3.zero, go.transform.localScale);
		zoom.AnimateIn(false, false, false);
		Host.Frames(30);
		Assert.Equal(Vector3.one * 2, go.transform.localScale);
		Assert.Equal(1f, go.renderer.material.color.a);
		zoom.AnimateOut(false, true, true);
		Host.Frames(12);
		Assert.InRange(go.renderer.material.color.a, 0.25f, 0.75f);
		Host.Frames(20);
		Assert.False(go.active);
	}

	[Fact]
	public void DarkScreenDimsBehindTheFrontmostObjectAndClearsWhenNoneIsLeft()
	{
		Gui();
		GameObject dark = Quad("Dark Screen", Vector3.zero, 100, 100, typeof(DarkScreenManager));
		GameObject near = new GameObject("Dialog"), far = new GameObject("Menu");
		near.transform.position = new Vector3(0, 0, -5);
		far.transform.position = new Vector3(0, 0, -3);
		near.AddComponent<DarkScreenObject>();
		far.AddComponent<DarkScreenObject>();
		Host.Frames(5);
		Assert.Equal(-4.9f, dark.transform.position.z, 3);
		Assert.True(dark.renderer.enabled);
		Object.Destroy(near);
		Host.Frames(10);
		Assert.Equal(-2.9f, dark.transform.position.z, 3);
		Assert.Equal(1f, dark.renderer.sharedMaterial.color.a);
		Object.Destroy(far);
		Host.Frames(12);
		Assert.False(dark.renderer.enabled);
		Assert.Equal(Camera.main.transform.position, dark.transform.position);
	}

	[Fact]
	public void ImagePopupShowsThePictureOfTheJarUnderThePointer()	// its texts: MenuTests
	{
		Launch();
		if (Host.RunUntilLoaded("Instructions", 5))
			Host.Click(BA.MainMenu);
		Assert.True(Host.RunUntilLoaded("MainMenuWeb", 120));
		GameObject prefab = Scenes.Prefab("Image Popup");
		ImagePopup popup = prefab.AddComponent<ImagePopup>();
		popup.imageObject = Scenes.Prefab("Picture", typeof(MeshRenderer));
		popup.imageObject.renderer.sharedMaterial = Mat("picture");
		popup.imageObject.transform.parent = prefab.transform;
		popup.imageVases = new Texture2D(256, 256);
		GameState.Instance.imagePopupPrefab = prefab;
		Host.Frames(25);
		Host.Click(BA.Easy);
		Host.Frames(20);
		Host.Click(BA.Elimination);
		Host.Frames(20);
		popup = Object.FindObjectOfType(typeof(ImagePopup)) as ImagePopup;
		Input.mousePosition = Camera.main.WorldToScreenPoint(Host.Button(BA.Vases).transform.position);
		Host.Frames(2);
		Assert.Same(popup.imageVases, popup.imageObject.renderer.material.mainTexture);
	}

	static Mesh MeshOf(Component c) { return c.GetComponent<MeshFilter>().mesh; }

	static string Points(Vector3[] points) { return string.Join(" ", points.Select(p => string.Format("{0:0.##},{1:0.##}", p.x, p.y))); }

	// the x and u ranges of each sprite drawn
	static string Pieces(Mesh mesh)
	{
		string pieces = "";
		for (int v = 0; v < mesh.vertices.Length; v += 4)
			if (mesh.vertices[v] != mesh.vertices[v + 3])
				pieces += string.Format("x {0:0.###}..{1:0.###} u {2:0.###}..{3:0.###}; ", mesh.vertices[v].x, mesh.vertices[v + 3].x, mesh.uv[v].x, mesh.uv[v + 3].x);
		return pieces;
	}

	[Fact]
	public void SpriteRenderDrawsSpritesRotatedSpritesAndLines()
	{
		SpriteRender sprites = new GameObject("Sprites").AddComponent<SpriteRender>();
		sprites.Setup(4, false, true);
		Rect all = new Rect(0, 0, 1, 1);
		Rect cell = sprites.AnimatedAtlas(5, ref all, 4, 4);	// second cell of the second row: (0.25, 0.75)..(0.5, 0.5)
		sprites.AddSprite(-1, -1, 1, 1, 0, ref cell, Color.red);
		sprites.AddSpriteRotated(5, 0, 0, 2, 0.3f, ref all);
		sprites.DrawLineSegment(new Vector3(0, 5, 0), new Vector3(4, 5, 0), 1, ref all);
		Engine.Frame();
		Mesh mesh = MeshOf(sprites);
		Assert.Equal("-1,-1 1,-1 -1,1 1,1", Points(mesh.vertices[0..4]));
		Assert.Equal(new[] { new Vector2(0.25f, 0.75f), new Vector2(0.5f, 0.75f), new Vector2(0.25f, 0.5f), new Vector2(0.5f, 0.5f) }, mesh.uv[0..4]);
		Assert.Equal(Color.red, mesh.colors[3]);
		Assert.All(mesh.vertices[4..8], v => Assert.Equal(2f, (v - new Vector3(5, 0, 0)).magnitude, 3));	// a square about its centre
		Assert.Equal("0,5.5 0,4.5 4,5.5 4,4.5 0,0", Points(mesh.vertices[8..13]));	// the line; the unused sprite collapsed

		Vector3[] corner = { Vector3.zero, new Vector3(2, 0, 0), new Vector3(2, 2, 0) };
		sprites.ClearSprites();
		Assert.True(sprites.DrawLine(ref corner, 1, ref all));
		Engine.Frame();
		Assert.Equal("0,0.5 0,-0.5 1.5,0.5 2.5,-0.5 1.5,0.5 2.5,-0.5 1.5,2 2.5,2", Points(mesh.vertices[0..8]));	// mitred at the corner
	}

	[Fact]
	public void NineGridBoxAndProgressBarBuildTheirPieces()
	{
		NineGridBox box = new GameObject("Box").AddComponent<NineGridBox>();
		box.CreateBox(6, 4, 1);
		Engine.Frame();
		Assert.Equal(new Vector3(6, 4, 0), MeshOf(box).bounds.size);
		Assert.StartsWith("x -3..-2 u 0..0.1; x -2..2 u 0.1..0.9; x 2..3 u 0.9..1; x -3..-2 ", Pieces(MeshOf(box)));

		ProgressBarMesh bar = new GameObject("Bar").AddComponent<ProgressBarMesh>();
		bar.Progress = 0.5f;
		Engine.Frame();
		Assert.Equal("x 0..0.1 u 0..0.1; x 0.1..0.5 u 0.1..0.5; ", Pieces(MeshOf(bar)));
		bar.Progress = 1;
		Engine.Frame();
		Assert.Equal("x 0..0.1 u 0..0.1; x 0.1..0.9 u 0.1..0.9; x 0.9..1 u 0.9..1; ", Pieces(MeshOf(bar)));
		bar.style = ProgressBarMesh.Style.Slider;
		bar.Progress = 0.25f;
		Engine.Frame();
		Assert.Equal("x 0..0.25 u 0.75..1; ", Pieces(MeshOf(bar)));
	}

	[Fact]
	public void MorphMeshMorphsByHandAndByItsTimer()
	{
		MorphMesh morph = new GameObject("Morph").AddComponent<MorphMesh>();
		morph.gameObject.AddComponent<MeshFilter>();
		morph.meshA = Plane(2, 2);
		morph.meshB = Plane(6, 6);
		Engine.Frame();
		Mesh mesh = MeshOf(morph);
		morph.MorphManual(0.5f, true);
		Assert.Equal(new Vector3(2, 2, 0), mesh.vertices[3]);
		morph.MorphManual(0.25f, false);
		Assert.Equal(new Vector3(2.5f, 2.5f, 0), mesh.vertices[3]);

		Timers.Interval timer = new Timers.Interval(1);
		timer.StartTimer();
		morph.MorphAutomatic(timer);
		Host.Frames(35);
		Assert.Equal(new Vector3(6, 6, 0), mesh.bounds.size);
	}

	[Fact]
	public void EffectRendererDrawsBurstsAndRaysUntilTheyFade()
	{
		EffectRenderer effects = EffectRenderer.Instance;
		effects.BeginExplosion(new Vector3(0, 5, 0), 8);
		effects.AddRay(new Vector3(-2, 0, 0), new Vector3(2, 0, 0));
		Engine.Frame();
		Mesh mesh = MeshOf(effects);
		System.Func<Vector3[]> drawn = () => Enumerable.Range(0, mesh.vertices.Length / 4).Where(s => mesh.vertices[4 * s] != mesh.vertices[4 * s + 3])
			.Select(s => (mesh.vertices[4 * s] + mesh.vertices[4 * s + 3]) * 0.5f).ToArray();	// the sprites' centres
		Assert.Equal(9, drawn().Length);
		float spread = (drawn()[0] - new Vector3(0, 5, -2)).magnitude;
		Host.Frames(10);
		Assert.True((drawn()[0] - new Vector3(0, 5, -2)).magnitude > spread);
		Assert.Equal(9, drawn().Length);	// the ray stays until its set ends
		effects.EndRaySet();
		Host.Frames(16);
		Assert.Equal(8, drawn().Length);
		Host.Frames(10);
		Assert.Empty(drawn());
	}

	// gives a layout component its value for each display style, from the style's place in this list
	static void PerStyle(Component c, System.Func<int, object> value, string suffix = "")
	{
		string[] styles = { "landscapeHD", "landscapeSD", "landscape1610", "landscape169", "portraitHD", "portraitSD", "portrait1610", "portrait169" };
		for (int i = 0; i < styles.Length; i++)
			c.GetType().GetField(styles[i] + suffix).SetValue(c, value(i));
	}

	[Fact]
	public void LayoutComponentsTakeTheValuesOfTheScreensDisplayStyle()
	{
		new GameObject("Application State").AddComponent<ApplicationState>();
		Camera cam = Scenes.Camera().camera;
		PerStyle(cam.gameObject.AddComponent<AutoScaleCameraViewport>(), i => 10f * i, "FOV");
		cam.gameObject.AddComponent<CameraSnapAspect>();
		GameObject hud = new GameObject("HUD");
		hud.transform.localScale = new Vector3(1, 2, 1);
		PerStyle(hud.AddComponent<AutoPosition>(), i => new Vector3(i, 0, 0));
		PerStyle(hud.AddComponent<AutoScalar>(), i => Vector3.one * i);
		GameObject logo = new GameObject("Logo");
		PerStyle(logo.AddComponent<UniformScalar>(), i => (float)i);
		Camera side = new GameObject("Side Camera").AddComponent<Camera>();
		side.gameObject.AddComponent<CameraAspect>().portraitSD = 0.7f;
		side.gameObject.AddComponent<CameraSetup>();

		var screens = new[] {
			(1024, 768, DS.Landscape43, 4f / 3), (960, 640, DS.Landscape32, 1.5f),
			(1280, 800, DS.Landscape1610, 1.6f), (1280, 720, DS.Landscape169, 16f / 9),
			(768, 1024, DS.Portrait43, 0.75f), (640, 960, DS.Portrait32, 2f / 3),
			(800, 1280, DS.Portrait1610, 0.625f), (720, 1280, DS.Portrait169, 0.5625f),
			(1280, 1024, DS.Landscape43, 4f / 3) };	// 5:4 is not enabled: the nearest, 4:3
		for (int k = 0; k < screens.Length; k++)
		{
			var (w, h, style, aspect) = screens[k];
			Screen.SetResolution(w, h, true);
			Host.Frames(2);
			Assert.Equal(style, ScreenManager.GetDisplayStyle);
			Assert.Equal(new Vector3(k % 8, 0, 0), hud.transform.position);
			Assert.Equal(new Vector3(1, 2, 1) * (k % 8), hud.transform.localScale);
			Assert.Equal(Vector3.one * (k % 8), logo.transform.localScale);
			Assert.Equal(10f * (k % 8), cam.fieldOfView);
			Assert.Equal(aspect, cam.aspect);
			Assert.Equal(w < h && h < 1024 ? 0.7f : w > h && w >= 1024 ? 1.3f : 1.5f, side.aspect);	// by orientation and HD
		}
		Assert.Equal(16.7f, side.orthographicSize);
	}

	[Fact]
	public void AutoAlignLaysOutARowAroundItselfAndAGridFromItsCorner()
	{
		GameObject[] items = Enumerable.Range(0, 4).Select(i => Quad("Item " + i, Vector3.zero, 2, 1)).ToArray();
		AutoAlign align = new GameObject("Row").AddComponent<AutoAlign>();
		align.transform.position = new Vector3(10, 5, 0);
		align.gameObjects = items[0..3];
		Engine.Frame();
		Assert.Equal("7.5,5 10,5 12.5,5", Points(align.gameObjects.Select(o => o.transform.position).ToArray()));

		align.horizontalAnchor = AutoAlign.HAnchor.Left;
		align.verticalAnchor = AutoAlign.VAnchor.Top;
		align.align = AutoAlign.Alignment.BoxDown;
		align.numItemsWide = 2;
		align.transform.position = Vector3.zero;
		align.AlignDyanmicObjects(ref items);
		Assert.Equal("1,-0.5 3.5,-0.5 1,-2 3.5,-2", Points(items.Select(o => o.transform.position).ToArray()));
		Assert.Equal(new Vector3(4.5f, 2.5f, 0.1f), align.LayoutBounds.size);
	}

	// issue #22, finds 15 and 19: items take at least the minimum width; a box's last part row counts in its height
	[Fact]
	public void AutoAlignGivesItemsTheMinimumWidthAndAnchorsABoxByItsPartRow()
	{
		GameObject[] items = Enumerable.Range(0, 3).Select(i => Quad("Item " + i, Vector3.zero, 2, 1)).ToArray();
		AutoAlign align = new GameObject("Row").AddComponent<AutoAlign>();
		align.minWidth = 4;
		align.gameObjects = items;
		Engine.Frame();
		Assert.Equal("-4.5,0 0,0 4.5,0", Points(items.Select(o => o.transform.position).ToArray()));

		align.minWidth = 0;
		align.align = AutoAlign.Alignment.BoxDown;
		align.numItemsWide = 2;
		align.horizontalAnchor = AutoAlign.HAnchor.Left;
		align.verticalAnchor = AutoAlign.VAnchor.Bottom;
		Engine.Frame();
		Assert.Equal("1,2 3.5,2 1,0.5", Points(items.Select(o => o.transform.position).ToArray()));	// the bottom row rests on the anchor
	}

	[Fact]
	public void RenderTargetRendersItsLayersOnceAndAgainOnlyWhenInvalidated()
	{
		Camera main = Scenes.Camera().camera;
		GameObject background = Quad("Background", Vector3.zero, 40, 30);
		RenderTarget target = background.AddComponent<RenderTarget>();
		target.mask = 1 << 9;
		target.cameraObj = new GameObject("Target Camera");
		Renders renders = target.cameraObj.AddComponent<Renders>();
		Host.Frames(5);
		Assert.Equal(1, renders.count);
		Assert.Equal(new Vector2(1024, 1024), new Vector2(target.target.width, target.target.height));
		Assert.Same(target.target, background.renderer.material.mainTexture);
		Assert.Equal(new Vector2(0.9375f, 0.625f), background.renderer.material.mainTextureScale);
		Assert.Equal(0, main.cullingMask & (1 << 9));
		Utils.InvalidateBackgroundLayer();
		Host.Frames(5);
		Assert.Equal(2, renders.count);
		Screen.SetResolution(1280, 800, true);
		Host.Frames(5);
		Assert.Equal(3, renders.count);

		OneShotRenderController shot = main.gameObject.AddComponent<OneShotRenderController>();
		Engine.Frame();
		shot.EnableLayer(9);
		Assert.Equal(1 << 9, main.cullingMask & (1 << 9));
		Engine.Frame();
		Assert.Equal(1, main.cullingMask);
	}

	[Fact]
	public void ScrollAreaWindowRendersIntoAManagedTargetWhenScrolled()
	{
		new GameObject("Render Targets").AddComponent<RenderTargetManager>();
		GameObject prefab = Shape(Scenes.Prefab("Scroll Window"), 10, 10);
		prefab.AddComponent<ScrollArea>().virtualWindow = true;
		ScrollArea area = ((GameObject)Object.Instantiate(prefab)).GetComponent<ScrollArea>();
		Camera view = area.virtualWindowCamera;
		Renders renders = view.gameObject.AddComponent<Renders>();
		Host.Frames(5);
		Assert.Equal(1, renders.count);
		RenderTexture texture = view.targetTexture;
		Assert.Same(texture, area.renderer.sharedMaterial.mainTexture);
		Assert.Same(texture, RenderTargetManager.Instance.CreateRenderTarget(RenderTargetManager.RenderTargetType.k_512x512));
		area.T = 0.5f;
		Host.Frames(5);
		Assert.Equal(2, renders.count);

		Engine.SetFocus(false);	// the device sleeps: its targets are lost
		Assert.False(texture.IsCreated());
		Assert.NotSame(texture, RenderTargetManager.Instance.CreateRenderTarget(RenderTargetManager.RenderTargetType.k_512x512));
	}

	[Fact]
	public void DirtyRectCollectsEachFrameWhatRtFpsAndOthersRedraw()
	{
		rtFPS fps = Scenes.Camera().AddComponent<rtFPS>();
		fps.text = new GameObject("FPS").AddComponent<TextMesh>();
		fps.text.transform.position = new Vector3(10, 10, 0);
		DirtyRect dirty = new GameObject("Dirty Rects").AddComponent<DirtyRect>();
		Engine.Frame();
		Assert.True(dirty.IsAllDirty);	// nothing drawn yet
		Engine.Frame();
		Assert.False(dirty.IsAllDirty);
		Assert.Equal(new[] { new Rect(8, 9, 6, 2) }, dirty.GetDirtyRects());
		Host.Frames(60);
		Assert.Matches("^3[01] fps$", fps.text.text);
		Utils.InvalidateAllDirtyRects();
		Assert.True(dirty.IsAllDirty);
		Engine.Frame();
		for (int i = 0; i < 300; i++)
			Utils.AddDirtyRect(i, 0, 1, 1);
		Assert.True(dirty.IsAllDirty);	// too many pieces: all of it
	}

	[Fact]
	public void BSplineFollowObjectMovesItsObjectFromTheFirstControlPointToTheLast()
	{
		BSplineFollowObject spline = new GameObject("Path").AddComponent<BSplineFollowObject>();
		spline.controlPoints = new[] { new Vector3(0, 0, 0), new Vector3(5, 10, 0), new Vector3(10, 10, 0), new Vector3(15, 0, 0) };
		GameObject marble = new GameObject("Marble");
		spline.BeginFollowingSpline(marble, 1, new[] { Vector3.one, Vector3.one * 3 }, Timers.TimeDirection.Forward);
		Assert.Equal(Vector3.zero, marble.transform.position);
		Host.Frames(15);
		Assert.Equal("7.5,10", Points(new[] { marble.transform.position }));
		float step = 0;
		for (int i = 0; i < 20; i++)
		{
			Vector3 last = marble.transform.position;
			Engine.Frame();
			step = Mathf.Max(step, (marble.transform.position - last).magnitude);
		}
		Assert.Equal(new Vector3(15, 0, 0), marble.transform.position);
		Assert.Equal(Vector3.one * 3, marble.transform.localScale);
		Assert.InRange(step, 0, 2);	// no jump on the way

		// a later run without scales leaves the scale it is given (issue #21, find 17)
		marble.transform.localScale = Vector3.one;
		spline.BeginFollowingSpline(marble, 1, Timers.TimeDirection.Forward);
		Host.Frames(40);
		Assert.Equal(new Vector3(15, 0, 0), marble.transform.position);
		Assert.Equal(Vector3.one, marble.transform.localScale);
	}

	[Fact]
	public void SlideInOutSlidesInAndOutAtItsRate()
	{
		GameObject banner = new GameObject("Banner");
		banner.AddComponent<Timer>();
		SlideInOut slide = banner.AddComponent<SlideInOut>();
		slide.OutX = 40;
		slide.MoveIn = false;
		Host.Frames(5);
		Assert.Equal(new Vector3(40, 0, 0), banner.transform.localPosition);
		Assert.True(slide.IsObjectOut());
		slide.SlideIn();
		Host.Frames(8);
		Assert.True(slide.IsMoving());
		Host.Frames(10);
		Assert.True(slide.IsObjectIn() && !slide.IsMoving());
		Assert.Equal(Vector3.zero, banner.transform.localPosition);
		slide.UseDelay = true;	// stays in for its delay, then goes
		Host.Frames(55);
		Assert.True(slide.IsObjectIn());
		Host.Frames(25);
		Assert.True(slide.IsObjectOut());
		Assert.False(banner.active);
	}

	[Fact]
	public void RockingAndRotationsTurnTheirObjectAboutItsAxis()
	{
		AnimateRocking rock = new GameObject("Shrimp").AddComponent<AnimateRocking>();
		rock.angle = 30;
		Transform fish = new GameObject("Fish").AddComponent<SimpleRotations>().transform;
		Engine.Frame();
		Vector3 facing = fish.rotation * Vector3.forward;
		float widest = 0;
		for (int i = 0; i < 60; i++)
		{
			Engine.Frame();
			Vector3 up = rock.transform.rotation * Vector3.up;
			Assert.Equal(0, up.z, 3);	// about z
			widest = Mathf.Max(widest, Mathf.Abs(up.x));
		}
		Assert.InRange(widest, 0.45f, 0.51f);	// sin 30
		Vector3 turned = fish.rotation * Vector3.forward;
		Assert.Equal(-1, Vector3.Dot(facing, turned), 3);	// 90 degrees a second, about y
		Assert.Equal(0, turned.y, 3);
	}
}
