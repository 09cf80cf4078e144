using Type = System.Type;
using UnityEngine;
using Xunit;

// The GUI, layout, mesh, render-target, spline and animation components, placed on objects as a scene holds them.
public class GuiTests : World
{
	// a scene's button script: what its action does is counted
	class ActionButton : PushButton
	{
		public int actions;
		public override void DoButtonAction() { actions++; }
	}

	// counts what a camera renders
	class Renders : MonoBehaviour
	{
		public int count;
		void OnPostRender() { count++; }
	}

	class CheckBox : StateButton
	{
		public int actions;
		public override void DoButtonAction() { actions++; }
	}

	static Material Mat(string name)
	{
		Material m = new Material(Shader.Find("Diffuse"));
		m.name = name;
		return m;
	}

	static GuiManager Gui()
	{
		return (GuiManager)Scenes.Camera().AddComponent(typeof(GuiManager));
	}

	// a flat w x h quad with a collider of its mesh
	static GameObject Quad(string name, Vector3 position, float w, float h, params Type[] components)
	{
		GameObject go = Shape(new GameObject(name), w, h);
		go.transform.position = position;
		foreach (Type t in components)
			go.AddComponent(t);
		return go;
	}

	static GameObject Shape(GameObject go, float w, float h)
	{
		string name = go.name;
		Mesh mesh = new Mesh();
		mesh.vertices = new Vector3[] { new Vector3(-w / 2, -h / 2, 0), new Vector3(w / 2, -h / 2, 0), new Vector3(-w / 2, h / 2, 0), new Vector3(w / 2, h / 2, 0) };
		mesh.triangles = new int[] { 0, 2, 1, 2, 3, 1 };
		((MeshFilter)go.AddComponent(typeof(MeshFilter))).mesh = mesh;
		go.AddComponent(typeof(MeshRenderer)).renderer.sharedMaterial = Mat(name);
		go.AddComponent(typeof(MeshCollider));
		return go;
	}

	// a finger on the screen over a world point, for one frame; Unity's mouse emulation holds "Drop" while it presses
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

	static ActionButton Button(string name, Vector3 position)
	{
		return (ActionButton)Quad(name, position, 4, 2).AddComponent(typeof(ActionButton));
	}

	// a localised text with its font's material
	static GameObject Text(GameObject go, GameObject parent)
	{
		go.AddComponent(typeof(MeshRenderer)).renderer.sharedMaterial = Mat("font");
		go.AddComponent(typeof(TextMesh));
		go.AddComponent(typeof(LocalizeText));
		go.transform.parent = parent.transform;
		return go;
	}

	[Fact]
	public void PushButtonSwapsMaterialsAndFiresOnceOnPressAndRelease()
	{
		Gui();
		GameObject go = Quad("Button", new Vector3(0, 8, 0), 6, 3);
		ActionButton button = (ActionButton)go.AddComponent(typeof(ActionButton));
		button.NormalMaterial = Mat("normal");
		button.HoverMaterial = Mat("hover");
		button.PressMaterial = Mat("press");
		Engine.Frame();

		Touch(go.transform.position, false);
		Assert.Equal("hover", go.renderer.sharedMaterial.name);
		Touch(go.transform.position, true);
		Assert.Equal("press", go.renderer.sharedMaterial.name);
		Assert.Equal(0, button.actions);
		Touch(go.transform.position, false);
		Assert.Equal(1, button.actions);
		Touch(new Vector3(12, 0, 0), false);
		Assert.Equal("normal", go.renderer.sharedMaterial.name);
		Assert.Equal(1, button.actions);
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}

	[Fact]
	public void StateButtonTogglesItsStateAndMaterialsOnEachClick()
	{
		Gui();
		GameObject go = Quad("Check", new Vector3(0, 8, 0), 3, 3);
		CheckBox box = (CheckBox)go.AddComponent(typeof(CheckBox));
		box.uncheckedNormalMaterial = Mat("off");
		box.uncheckedHoverMaterial = Mat("off hover");
		box.checkedNormalMaterial = Mat("on");
		box.checkedHoverMaterial = Mat("on hover");
		box.checkedPressMaterial = box.uncheckedPressMaterial = Mat("press");
		Engine.Frame();
		Assert.Equal("off", go.renderer.sharedMaterial.name);

		Touch(go.transform.position, false);
		Touch(go.transform.position, true);
		Assert.Equal("press", go.renderer.sharedMaterial.name);
		Touch(go.transform.position, false);
		Assert.True(box.ClickState);
		Assert.Equal("on hover", go.renderer.sharedMaterial.name);
		Touch(new Vector3(12, 0, 0), false);
		Assert.Equal("on", go.renderer.sharedMaterial.name);
		Assert.Equal(1, box.actions);
	}

	[Fact]
	public void SliderBarAndScrollBarTurnADragIntoAValue()
	{
		Gui();
		GameObject track = Quad("Slider", new Vector3(0, 0, 0), 10, 2, typeof(SliderBar));
		SliderBar slider = (SliderBar)track.GetComponent(typeof(SliderBar));
		slider.sliderButton = new GameObject("Knob");
		slider.buttonMaxRange = new Vector3(10, 0, 0);
		Engine.Frame();

		Touch(new Vector3(-2.5f, 0, 0), false);
		Touch(new Vector3(-2.5f, 0, 0), true);
		Assert.Equal(0.25f, slider.Percentage, 3);
		Touch(new Vector3(30, 5, 0), true);	// dragged past the end: the slider keeps the focus
		Assert.Equal(0.99f, slider.Percentage, 3);
		Assert.Equal(9.9f, slider.sliderButton.transform.localPosition.x, 3);
		Touch(new Vector3(30, 5, 0), false);
		Assert.Null(GuiManager.Instance.focusGuiObject);

		GameObject bar = new GameObject("Music Volume");
		bar.transform.position = new Vector3(0, 10, 0);
		ScrollBar scroll = (ScrollBar)bar.AddComponent(typeof(ScrollBar));
		scroll.action = ScrollBar.ScrollState.Music;
		scroll.dir = ScrollBar.Direction.Horizontal;
		scroll.MouseMin = -5;
		scroll.MouseMax = 5;
		scroll.Scale = 10;
		scroll.ScrollButton = Quad("Handle", Vector3.zero, 1, 1);
		scroll.ScrollButton.transform.parent = bar.transform;
		Engine.Frame();
		Assert.Equal(5f, scroll.ScrollButton.transform.position.x, 3);	// the saved volume, 1

		Touch(scroll.ScrollButton.transform.position, true);
		Touch(new Vector3(-2, 10, 0), true);
		Touch(new Vector3(-2, 10, 0), false);
		Assert.Equal(0.3f, GameState.Instance.GetMusicVolume(), 3);
		Assert.Equal(-2f, scroll.ScrollButton.transform.position.x, 3);
	}

	[Fact]
	public void ScrollAreaScrollsByDragWheelAndMomentumAndItsActorFollows()
	{
		Gui();
		GameObject go = Quad("Scroll", new Vector3(0, 8, 0), 10, 10, typeof(ScrollArea));
		ScrollArea area = (ScrollArea)go.GetComponent(typeof(ScrollArea));
		area.scrollRate = 0.01f;
		area.useMomentum = true;
		area.T = 0.5f;
		ScrollActor actor = (ScrollActor)new GameObject("Page").AddComponent(typeof(ScrollActor));
		actor.scrollArea = area;
		actor.endPos = new Vector3(0, 10, 0);
		Engine.Frame();
		Assert.Equal(5f, actor.transform.localPosition.y, 3);

		Touch(new Vector3(0, 9, 0), false);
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
		Input.SetAxis("Mouse ScrollWheel", 0);
		Engine.Frame();
		Assert.Equal(flung + 0.1f, area.T, 3);
	}

	[Fact]
	public void VirtualWindowPassesAClickToTheButtonItShows()
	{
		Gui();
		ActionButton button = (ActionButton)Quad("Shown Button", new Vector3(100, 10, 0), 3, 3).AddComponent(typeof(ActionButton));
		GameObject view = new GameObject("Window Camera");
		view.AddComponent(typeof(Camera));
		view.transform.position = new Vector3(95, 5, -20);
		view.transform.localScale = new Vector3(10, 10, 1);	// the texture's 0..1 across the shown area
		GameObject window = Quad("Window", new Vector3(0, 8, 0), 8, 8, typeof(VirtualWindow));
		((VirtualWindow)window.GetComponent(typeof(VirtualWindow))).cameraRedirect = view.camera;
		Engine.Frame();

		Touch(window.transform.position, false);
		Assert.True(button.IsHovering);
		Touch(window.transform.position, true);
		Assert.True(button.IsButtonPressed());
		Touch(window.transform.position, false);
		Assert.Equal(1, button.actions);
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}

	[Fact]
	public void TooltipShowsTheLocalisedTipInAFittedBoxAfterItsDelay()
	{
		GuiManager gui = Gui();
		gui.tooltipPrefab = Scenes.Prefab("Tooltip", typeof(Tooltip));
		GameObject text = Scenes.Prefab("Text", typeof(MeshFilter), typeof(MeshRenderer), typeof(TextMesh), typeof(LocalizeText));
		Mesh glyphs = new Mesh();
		glyphs.vertices = new Vector3[] { new Vector3(-3, -0.5f, 0), new Vector3(3, 0.5f, 0) };
		((MeshFilter)text.GetComponent(typeof(MeshFilter))).mesh = glyphs;
		text.transform.parent = gui.tooltipPrefab.transform;
		((Tooltip)gui.tooltipPrefab.GetComponent(typeof(Tooltip))).text = (LocalizeText)text.GetComponent(typeof(LocalizeText));
		GameObject go = Quad("Store", new Vector3(0, 8, 0), 4, 2, typeof(GuiObject));
		((GuiObject)go.GetComponent(typeof(GuiObject))).toolTip = "StoreError";
		Engine.Frame();

		Touch(go.transform.position, false);
		Host.Frames(25);
		Assert.Null(gui.currentToolTip);
		Host.Frames(10);
		GameObject tip = gui.currentToolTip;
		Assert.NotNull(tip);
		Assert.Equal("Unable to connect to the store", ((TextMesh)tip.GetComponentInChildren(typeof(TextMesh))).text);
		NineGridBox box = (NineGridBox)tip.GetComponent(typeof(NineGridBox));
		Assert.Equal(6.5f, box.Width, 3);
		Assert.Equal(1.5f, box.Height, 3);
		Assert.Equal(6.5f, ((MeshFilter)tip.GetComponent(typeof(MeshFilter))).mesh.bounds.size.x, 3);
		Assert.True(tip.transform.position.y > go.transform.position.y);	// above the object

		Touch(new Vector3(12, 0, 0), false);
		Engine.Frame();
		Assert.False(tip);
	}

	[Fact]
	public void DialogSlidesInHoldsTheModalFocusAndClosesWithItsCallback()
	{
		Gui();
		ActionButton behind = Button("Behind", new Vector3(0, -8, 0));
		DialogController dialog = (DialogController)new GameObject("Dialog").AddComponent(typeof(DialogController));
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
		Assert.InRange(dialog.transform.position.y, 9f, 29f);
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
		NotificationDialogController notice = (NotificationDialogController)go.AddComponent(typeof(NotificationDialogController));
		notice.animationStyle = DialogController.AnimationEffect.ZoomFade;
		notice.titleText = (LocalizeText)Text(new GameObject("Title"), go).GetComponent(typeof(LocalizeText));
		notice.SetNotification("StoreError", "PleaseWait");
		DialogController other = (DialogController)new GameObject("Other").AddComponent(typeof(DialogController));
		Host.Frames(10);
		Assert.InRange(go.transform.localScale.x, 0.1f, 0.9f);
		Assert.InRange(go.renderer.material.color.a, 0.1f, 0.9f);
		Host.Frames(20);
		Assert.Equal(Vector3.one, go.transform.localScale);
		Assert.Equal("Unable to connect to the store", ((TextMesh)notice.titleText.GetComponent(typeof(TextMesh))).text);

		DialogController.CloseAllDialogs();
		Host.Frames(10);
		Assert.InRange(go.transform.localScale.x, 0.1f, 0.9f);
		Host.Frames(20);
		Assert.False(go);
		Assert.False(other);
		Assert.False(DialogController.IsADialogOpen);
	}

	static NotifyWindow OpenNotice(string t1, string t2, string t3, float seconds)
	{
		GameObject prefab = Scenes.Prefab("Notify Window", typeof(NotifyWindow));
		NotifyWindow window = (NotifyWindow)prefab.GetComponent(typeof(NotifyWindow));
		window.textObj1 = Text(Scenes.Prefab("Line 1"), prefab);
		window.textObj2 = Text(Scenes.Prefab("Line 2"), prefab);
		window.textObj3 = Text(Scenes.Prefab("Line 3"), prefab);
		GameState.Instance.notifyWindowPrefab = prefab;
		GameState.Instance.OpenNotificationWindow(t1, t2, t3, seconds);
		return (NotifyWindow)Object.FindObjectOfType(typeof(NotifyWindow));
	}

	static string Line(NotifyWindow window, int line)
	{
		return ((TextMesh)(line == 1 ? window.textObj1 : line == 2 ? window.textObj2 : window.textObj3).GetComponent(typeof(TextMesh))).text;
	}

	[Fact]
	public void NotifyWindowShowsItsTextsAndClosesAfterItsSeconds()
	{
		NotifyWindow window = OpenNotice("Thank you", "25 coins have been", "received", 3);
		Engine.Frame();
		Assert.Equal("Thank you|25 coins have been|received", Line(window, 1) + "|" + Line(window, 2) + "|" + Line(window, 3));
		Host.Frames(85);
		Assert.True(window);
		Host.Frames(10);
		Assert.False(window);
	}

	[Fact]
	public void NotifyWindowWaitsWithDotsAndThenShowsTheStoreError()
	{
		NotifyWindow window = OpenNotice("", "", "", 1);
		Engine.Frame();
		window.SetWaitingNotification(5);
		string dots = "";
		for (int second = 0; second < 5; second++)
		{
			Host.Frames(second == 0 ? 15 : 30);
			dots += Line(window, 2) + "|";
		}
		Assert.Equal("Please Wait|Please Wait.|Please Wait..|Please Wait...|Please Wait|", dots);
		Host.Frames(20);
		Assert.Equal("Unable to connect to the store", Line(window, 2));
		Host.Frames(150);
		Assert.False(window);
	}

	[Fact]
	public void AnimateZoomFadeZoomsAndFadesInAndOutAndGoesWhenAsked()
	{
		GameObject go = Quad("Popup", Vector3.zero, 4, 4, typeof(AnimateZoomFade));
		go.transform.localScale = new Vector3(2, 2, 2);
		AnimateZoomFade zoom = (AnimateZoomFade)go.GetComponent(typeof(AnimateZoomFade));
		Engine.Frame();
		Assert.Equal(Vector3.zero, go.transform.localScale);
		Assert.Equal(0f, go.renderer.material.color.a);

		zoom.AnimateIn(false, false, false);
		Host.Frames(12);
		Assert.InRange(go.transform.localScale.x, 0.5f, 1.5f);
		Host.Frames(20);
		Assert.Equal(new Vector3(2, 2, 2), go.transform.localScale);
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
		Host.Frames(10);	// nothing to dim: it has faded out
		Assert.False(dark.renderer.enabled);
		GameObject near = new GameObject("Dialog");
		near.transform.position = new Vector3(0, 0, -5);
		near.AddComponent(typeof(DarkScreenObject));
		GameObject far = new GameObject("Menu");
		far.transform.position = new Vector3(0, 0, -3);
		far.AddComponent(typeof(DarkScreenObject));
		Host.Frames(5);
		Assert.Equal(-4.9f, dark.transform.position.z, 3);
		Assert.True(dark.renderer.enabled);
		Assert.Equal(0.5f, dark.renderer.sharedMaterial.color.a, 3);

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
	public void ImagePopupShowsThePictureOfTheJarUnderThePointer()
	{
		Launch();
		if (Host.RunUntilLoaded("Instructions", 5))
			Host.Click(ManualButton.ButtonAction.MainMenu);
		Assert.True(Host.RunUntilLoaded("MainMenuWeb", 120));
		GameObject prefab = Scenes.Prefab("Image Popup", typeof(ImagePopup));
		ImagePopup popup = (ImagePopup)prefab.GetComponent(typeof(ImagePopup));
		popup.imageObject = Scenes.Prefab("Picture", typeof(MeshRenderer));
		popup.imageObject.renderer.sharedMaterial = Mat("picture");
		popup.imageObject.transform.parent = prefab.transform;
		popup.imageSimple = new Texture2D(256, 256);
		popup.imageVases = new Texture2D(256, 256);
		GameState.Instance.imagePopupPrefab = prefab;
		Host.Frames(25);

		Host.Click(ManualButton.ButtonAction.Easy);
		Host.Frames(20);
		Host.Click(ManualButton.ButtonAction.Elimination);
		Host.Frames(20);
		popup = (ImagePopup)Object.FindObjectOfType(typeof(ImagePopup));
		foreach (ManualButton.ButtonAction jar in new[] { ManualButton.ButtonAction.SimpleBowl, ManualButton.ButtonAction.Vases })
		{
			Input.mousePosition = Camera.main.WorldToScreenPoint(Host.Button(jar).transform.position);
			Host.Frames(2);
			Assert.Same(jar == ManualButton.ButtonAction.Vases ? popup.imageVases : popup.imageSimple, popup.imageObject.renderer.material.mainTexture);
		}
	}

	static Mesh MeshOf(Component c)
	{
		return ((MeshFilter)c.GetComponent(typeof(MeshFilter))).mesh;
	}

	[Fact]
	public void SpriteRenderDrawsSpritesRotatedSpritesAndLines()
	{
		SpriteRender sprites = (SpriteRender)new GameObject("Sprites").AddComponent(typeof(SpriteRender));
		sprites.Setup(4, false, true);
		Rect cell = new Rect(0, 0, 1, 1);
		Rect atlas = sprites.AnimatedAtlas(5, ref cell, 4, 4);	// second cell of the second row
		Assert.Equal(new Rect(0.25f, 0.75f, 0.5f, 0.5f), atlas);
		Assert.True(sprites.AddSprite(-1, -1, 1, 1, 0, ref atlas, Color.red));
		sprites.AddSpriteRotated(5, 0, 0, 2, 0.3f, ref cell);
		Assert.True(sprites.DrawLineSegment(new Vector3(0, 5, 0), new Vector3(4, 5, 0), 1, ref cell));
		Assert.False(sprites.DrawLineSegment(new Vector3(0, 5, 0), new Vector3(4, 5, 0), 1, ref cell));	// full
		Engine.Frame();

		Mesh mesh = MeshOf(sprites);
		Assert.Equal(new[] { new Vector3(-1, -1, 0), new Vector3(1, -1, 0), new Vector3(-1, 1, 0), new Vector3(1, 1, 0) }, mesh.vertices[0..4]);
		Assert.Equal(new[] { new Vector2(0.25f, 0.75f), new Vector2(0.5f, 0.75f), new Vector2(0.25f, 0.5f), new Vector2(0.5f, 0.5f) }, mesh.uv[0..4]);
		Assert.Equal(Color.red, mesh.colors[3]);
		Assert.Equal(new[] { 0, 2, 1, 1, 2, 3, 4, 6, 5 }, mesh.triangles[0..9]);
		for (int v = 4; v < 8; v++)
			Assert.Equal(2f, (mesh.vertices[v] - new Vector3(5, 0, 0)).magnitude, 3);
		Assert.Equal(2.828f, (mesh.vertices[4] - mesh.vertices[5]).magnitude, 3);
		Assert.Equal(new[] { new Vector3(0, 5.5f, 0), new Vector3(0, 4.5f, 0), new Vector3(4, 5.5f, 0), new Vector3(4, 4.5f, 0) }, mesh.vertices[8..12]);
		Assert.Equal(Vector3.zero, mesh.vertices[15]);	// the unused sprite is collapsed

		Vector3[] corner = { Vector3.zero, new Vector3(2, 0, 0), new Vector3(2, 2, 0) };
		sprites.ClearSprites();
		Assert.True(sprites.DrawLine(ref corner, 1, ref cell));
		Engine.Frame();
		Assert.Equal(new[] { new Vector3(0, 0.5f, 0), new Vector3(0, -0.5f, 0), new Vector3(1.5f, 0.5f, 0), new Vector3(2.5f, -0.5f, 0) }, Round(mesh.vertices[0..4]));
		Assert.Equal(new[] { new Vector3(1.5f, 0.5f, 0), new Vector3(2.5f, -0.5f, 0), new Vector3(1.5f, 2, 0), new Vector3(2.5f, 2, 0) }, Round(mesh.vertices[4..8]));
	}

	static Vector3[] Round(Vector3[] points)
	{
		return System.Array.ConvertAll(points, p => new Vector3((float)System.Math.Round(p.x, 3), (float)System.Math.Round(p.y, 3), (float)System.Math.Round(p.z, 3)));
	}

	// the u range of each drawn sprite, and its x range
	static string Pieces(Mesh mesh)
	{
		string pieces = "";
		for (int v = 0; v + 3 < mesh.vertices.Length; v += 4)
			if (mesh.vertices[v] != mesh.vertices[v + 3])
				pieces += string.Format("x {0:0.###}..{1:0.###} u {2:0.###}..{3:0.###}; ", mesh.vertices[v].x, mesh.vertices[v + 3].x, mesh.uv[v].x, mesh.uv[v + 3].x);
		return pieces;
	}

	[Fact]
	public void NineGridBoxAndProgressBarBuildTheirPieces()
	{
		NineGridBox box = (NineGridBox)new GameObject("Box").AddComponent(typeof(NineGridBox));
		box.CreateBox(6, 4, 1);
		Engine.Frame();
		Mesh mesh = MeshOf(box);
		Assert.Equal(new Vector3(6, 4, 0), mesh.bounds.size);
		Assert.StartsWith("x -3..-2 u 0..0.1; x -2..2 u 0.1..0.9; x 2..3 u 0.9..1; x -3..-2 ", Pieces(mesh));
		Assert.Equal(new Vector3(-2, -1, 0), mesh.vertices[16]);	// the middle piece
		Assert.Equal(new Vector2(0.9f, 0.9f), mesh.uv[19]);
		box.Width = 10;
		Engine.Frame();
		Assert.Equal(new Vector3(10, 4, 0), MeshOf(box).bounds.size);

		ProgressBarMesh bar = (ProgressBarMesh)new GameObject("Bar").AddComponent(typeof(ProgressBarMesh));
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

	static Mesh Square(float half)
	{
		Mesh mesh = new Mesh();
		mesh.vertices = new Vector3[] { new Vector3(-half, -half, 0), new Vector3(half, -half, 0), new Vector3(-half, half, 0), new Vector3(half, half, 0) };
		mesh.uv = new Vector2[] { Vector2.zero, new Vector2(1, 0), new Vector2(0, 1), Vector2.one };
		mesh.triangles = new int[] { 0, 2, 1, 2, 3, 1 };
		return mesh;
	}

	[Fact]
	public void MorphMeshMorphsByHandAndByItsTimer()
	{
		GameObject go = new GameObject("Morph");
		go.AddComponent(typeof(MeshFilter));
		MorphMesh morph = (MorphMesh)go.AddComponent(typeof(MorphMesh));
		morph.meshA = Square(1);
		morph.meshB = Square(3);
		Engine.Frame();
		Mesh mesh = MeshOf(morph);
		Assert.Equal(new[] { 0, 2, 1, 2, 3, 1 }, mesh.triangles);

		morph.MorphManual(0.5f, true);
		Assert.Equal(new Vector3(2, 2, 0), mesh.vertices[3]);
		morph.MorphManual(0.25f, false);
		Assert.Equal(new Vector3(2.5f, 2.5f, 0), mesh.vertices[3]);

		Timers.Interval timer = new Timers.Interval(1);
		timer.StartTimer();
		morph.MorphAutomatic(timer);
		Host.Frames(15);
		Assert.InRange(mesh.vertices[3].x, 1.5f, 2.5f);
		Host.Frames(20);
		Assert.Equal(new Vector3(3, 3, 0), mesh.vertices[3]);
		Assert.Equal(new Vector3(6, 6, 0), mesh.bounds.size);
	}

	// the sprites drawn, as their centres
	static Vector3[] Drawn(Mesh mesh)
	{
		System.Collections.Generic.List<Vector3> drawn = new System.Collections.Generic.List<Vector3>();
		for (int v = 0; v + 3 < mesh.vertices.Length; v += 4)
			if (mesh.vertices[v] != mesh.vertices[v + 3])
				drawn.Add((mesh.vertices[v] + mesh.vertices[v + 3]) * 0.5f);
		return drawn.ToArray();
	}

	[Fact]
	public void EffectRendererDrawsBurstsAndRaysUntilTheyFade()
	{
		EffectRenderer effects = EffectRenderer.Instance;
		effects.BeginExplosion(new Vector3(0, 5, 0), 8);
		effects.AddRay(new Vector3(-2, 0, 0), new Vector3(2, 0, 0));
		Engine.Frame();
		Mesh mesh = MeshOf(effects);
		Assert.Equal(9, Drawn(mesh).Length);
		Assert.Equal(new Vector3(0, 0, -2), Drawn(mesh)[8]);	// the ray, in front of the marbles
		float spread = (Drawn(mesh)[0] - new Vector3(0, 5, -2)).magnitude;
		Host.Frames(10);
		Assert.True((Drawn(mesh)[0] - new Vector3(0, 5, -2)).magnitude > spread);
		Assert.InRange(mesh.colors[0].a, 0.5f, 0.8f);
		Assert.Equal(9, Drawn(mesh).Length);	// the ray stays until its set ends

		effects.EndRaySet();
		Host.Frames(16);
		Assert.Equal(8, Drawn(mesh).Length);
		Host.Frames(10);
		Assert.Empty(Drawn(mesh));
	}

	static readonly string[] Styles = { "landscapeHD", "landscapeSD", "landscape1610", "landscape169", "portraitHD", "portraitSD", "portrait1610", "portrait169" };

	// gives a layout component its value for each display style: the style's place in Styles
	static Component PerStyle(Component c, System.Func<int, object> value, string suffix = "")
	{
		for (int i = 0; i < Styles.Length; i++)
			c.GetType().GetField(Styles[i] + suffix).SetValue(c, value(i));
		return c;
	}

	[Fact]
	public void LayoutComponentsTakeTheValuesOfTheScreensDisplayStyle()
	{
		new GameObject("Application State").AddComponent(typeof(ApplicationState));
		GameObject cam = Scenes.Camera();
		PerStyle(cam.AddComponent(typeof(AutoScaleCameraViewport)), i => 10f * i, "FOV");
		cam.AddComponent(typeof(CameraSnapAspect));
		GameObject hud = new GameObject("HUD");
		hud.transform.localScale = new Vector3(1, 2, 1);
		PerStyle(hud.AddComponent(typeof(AutoPosition)), i => new Vector3(i, 0, 0));
		PerStyle(hud.AddComponent(typeof(AutoScalar)), i => Vector3.one * i);
		GameObject logo = new GameObject("Logo");
		PerStyle(logo.AddComponent(typeof(UniformScalar)), i => (float)i);
		GameObject side = new GameObject("Side Camera");
		side.AddComponent(typeof(Camera));
		((CameraAspect)side.AddComponent(typeof(CameraAspect))).portraitSD = 0.7f;
		side.AddComponent(typeof(CameraSetup));

		var screens = new[] {
			(1024, 768, ScreenManager.DisplayStyle.Landscape43, 1.3f), (960, 640, ScreenManager.DisplayStyle.Landscape32, 1.5f),
			(1280, 800, ScreenManager.DisplayStyle.Landscape1610, 1.6f), (1280, 720, ScreenManager.DisplayStyle.Landscape169, 1.7f),
			(768, 1024, ScreenManager.DisplayStyle.Portrait43, 0.75f), (640, 960, ScreenManager.DisplayStyle.Portrait32, 0.66f),
			(800, 1280, ScreenManager.DisplayStyle.Portrait1610, 0.625f), (720, 1280, ScreenManager.DisplayStyle.Portrait169, 0.5625f),
			(1280, 1024, ScreenManager.DisplayStyle.Landscape43, 1.3f) };	// 5:4 is not enabled: the nearest, 4:3
		for (int s = 0; s < screens.Length; s++)
		{
			var (w, h, style, aspect) = screens[s];
			int k = s % 8;
			Screen.SetResolution(w, h, true);
			Host.Frames(2);
			Assert.Equal(style, ScreenManager.GetDisplayStyle);
			Assert.Equal(new Vector3(k, 0, 0), hud.transform.position);
			Assert.Equal(new Vector3(k, 2 * k, k), hud.transform.localScale);
			Assert.Equal(Vector3.one * k, logo.transform.localScale);
			Assert.Equal(10f * k, cam.camera.fieldOfView);
			Assert.Equal(aspect, cam.camera.aspect);
			Assert.Equal(w < h && h < 1024 ? 0.7f : w > h && w >= 1024 ? 1.3f : 1.5f, side.camera.aspect);
		}
		Assert.True(side.camera.orthographic);
		Assert.Equal(16.7f, side.camera.orthographicSize);
	}

	[Fact]
	public void AutoAlignLaysOutARowAroundItselfAndAGridFromItsCorner()
	{
		GameObject[] items = new GameObject[4];
		for (int i = 0; i < items.Length; i++)
			items[i] = Quad("Item " + i, Vector3.zero, 2, 1);
		AutoAlign row = (AutoAlign)new GameObject("Row").AddComponent(typeof(AutoAlign));
		row.transform.position = new Vector3(10, 5, 0);
		row.gameObjects = new[] { items[0], items[1], items[2] };
		Engine.Frame();
		Assert.Equal(new[] { new Vector3(7.5f, 5, -0.1f), new Vector3(10, 5, -0.1f), new Vector3(12.5f, 5, -0.1f) }, System.Array.ConvertAll(row.gameObjects, o => o.transform.position));

		row.horizontalAnchor = AutoAlign.HAnchor.Left;
		row.verticalAnchor = AutoAlign.VAnchor.Top;
		row.align = AutoAlign.Alignment.BoxDown;
		row.numItemsWide = 2;
		row.transform.position = Vector3.zero;
		row.AlignDyanmicObjects(ref items);
		Assert.Equal(new[] { new Vector3(1, -0.5f, -0.1f), new Vector3(3.5f, -0.5f, -0.1f), new Vector3(1, -2, -0.1f), new Vector3(3.5f, -2, -0.1f) }, System.Array.ConvertAll(items, o => o.transform.position));
		Assert.Equal(new Vector3(4.5f, 2.5f, 0.1f), row.LayoutBounds.size);
	}

	[Fact]
	public void RenderTargetRendersItsLayersOnceAndAgainOnlyWhenInvalidated()
	{
		Camera main = Scenes.Camera().camera;
		GameObject background = Quad("Background", Vector3.zero, 40, 30);
		RenderTarget target = (RenderTarget)background.AddComponent(typeof(RenderTarget));
		target.mask = 1 << 9;
		target.cameraObj = new GameObject("Target Camera");
		Renders renders = (Renders)target.cameraObj.AddComponent(typeof(Renders));
		Host.Frames(5);
		Assert.Equal(1, renders.count);
		Assert.Equal(new Vector2(1024, 1024), new Vector2(target.target.width, target.target.height));
		Assert.Same(target.target, target.targetCamera.targetTexture);
		Assert.Same(target.target, background.renderer.material.mainTexture);
		Assert.Equal(new Vector2(0.9375f, 0.625f), background.renderer.material.mainTextureScale);
		Assert.Equal(1 << 9, target.targetCamera.cullingMask);
		Assert.Equal(0, main.cullingMask & (1 << 9));

		Utils.InvalidateBackgroundLayer();
		Host.Frames(5);
		Assert.Equal(2, renders.count);
		Screen.SetResolution(1280, 800, true);
		Host.Frames(5);
		Assert.Equal(3, renders.count);
		Assert.Equal(new Vector2(2048, 1024), new Vector2(target.target.width, target.target.height));

		OneShotRenderController shot = (OneShotRenderController)main.gameObject.AddComponent(typeof(OneShotRenderController));
		Engine.Frame();
		shot.EnableLayer(9);
		Assert.Equal(1 << 9, main.cullingMask & (1 << 9));
		Engine.Frame();
		Assert.Equal(1, main.cullingMask);
	}

	[Fact]
	public void ScrollAreaWindowRendersIntoAManagedTargetWhenScrolled()
	{
		new GameObject("Render Targets").AddComponent(typeof(RenderTargetManager));
		GameObject prefab = Shape(Scenes.Prefab("Scroll Window"), 10, 10);
		((ScrollArea)prefab.AddComponent(typeof(ScrollArea))).virtualWindow = true;
		ScrollArea area = (ScrollArea)((GameObject)Object.Instantiate(prefab)).GetComponent(typeof(ScrollArea));
		Camera view = area.virtualWindowCamera;
		Renders renders = (Renders)view.gameObject.AddComponent(typeof(Renders));
		Host.Frames(5);
		Assert.Equal(1, renders.count);
		RenderTexture texture = view.targetTexture;
		Assert.True(texture.IsCreated());
		Assert.Equal(256, texture.width);
		Assert.Same(texture, area.renderer.sharedMaterial.mainTexture);
		Assert.Same(texture, RenderTargetManager.Instance.CreateRenderTarget(RenderTargetManager.RenderTargetType.k_512x512));

		area.T = 0.5f;
		Host.Frames(5);
		Assert.Equal(2, renders.count);
		view.GetComponent<RenderTargetCamera>().IsStreamRender = true;
		area.T = 0.3f;
		Host.Frames(5);
		Assert.Equal(7, renders.count);
		view.GetComponent<RenderTargetCamera>().IsStreamRender = false;

		Engine.SetFocus(false);	// the device sleeps: its targets are lost
		Assert.False(texture.IsCreated());
		Assert.NotSame(texture, RenderTargetManager.Instance.CreateRenderTarget(RenderTargetManager.RenderTargetType.k_512x512));
	}

	[Fact]
	public void DirtyRectCollectsEachFrameWhatRtFpsAndOthersRedraw()
	{
		rtFPS fps = (rtFPS)Scenes.Camera().AddComponent(typeof(rtFPS));
		fps.text = (TextMesh)new GameObject("FPS").AddComponent(typeof(TextMesh));
		fps.text.transform.position = new Vector3(10, 10, 0);
		DirtyRect dirty = (DirtyRect)new GameObject("Dirty Rects").AddComponent(typeof(DirtyRect));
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
		BSplineFollowObject spline = (BSplineFollowObject)new GameObject("Path").AddComponent(typeof(BSplineFollowObject));
		spline.controlPoints = new[] { new Vector3(0, 0, 0), new Vector3(5, 10, 0), new Vector3(10, 10, 0), new Vector3(15, 0, 0) };
		GameObject marble = new GameObject("Marble");
		spline.BeginFollowingSpline(marble, 1, new[] { Vector3.one, Vector3.one * 3 }, Timers.TimeDirection.Forward);
		Assert.Equal(Vector3.zero, marble.transform.position);
		Host.Frames(15);
		Assert.InRange(marble.transform.position.x, 4, 11);
		Assert.InRange(marble.transform.position.y, 4, 10);
		Assert.InRange(marble.transform.localScale.x, 1.5f, 2.5f);
		Vector3 last = marble.transform.position;
		float step = 0;
		for (int i = 0; i < 20; i++)
		{
			Engine.Frame();
			step = Mathf.Max(step, (marble.transform.position - last).magnitude);
			last = marble.transform.position;
		}
		Assert.Equal(new Vector3(15, 0, 0), marble.transform.position);
		Assert.Equal(Vector3.one * 3, marble.transform.localScale);
		Assert.InRange(step, 0, 2);	// no jump on the way
	}

	[Fact]
	public void SlideInOutSlidesInAndOutAtItsRate()
	{
		GameObject banner = new GameObject("Banner");
		banner.AddComponent(typeof(Timer));
		SlideInOut slide = (SlideInOut)banner.AddComponent(typeof(SlideInOut));
		slide.OutX = 40;
		slide.MoveIn = false;
		Host.Frames(5);
		Assert.Equal(new Vector3(40, 0, 0), banner.transform.localPosition);
		Assert.True(slide.IsObjectOut());

		slide.SlideIn();
		Host.Frames(8);
		Assert.True(slide.IsMoving());
		Assert.InRange(banner.transform.localPosition.x, 1, 39);
		Host.Frames(10);
		Assert.True(slide.IsObjectIn());
		Assert.False(slide.IsMoving());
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
		GameObject rocking = new GameObject("Shrimp");
		AnimateRocking rock = (AnimateRocking)rocking.AddComponent(typeof(AnimateRocking));
		rock.angle = 30;
		GameObject spinning = new GameObject("Fish");
		((SimpleRotations)spinning.AddComponent(typeof(SimpleRotations))).Rotation = 90;
		Engine.Frame();
		Vector3 facing = spinning.transform.rotation * Vector3.forward;
		float widest = 0;
		for (int i = 0; i < 60; i++)
		{
			Engine.Frame();
			Vector3 up = rocking.transform.rotation * Vector3.up;
			Assert.Equal(0, up.z, 3);	// about z
			widest = Mathf.Max(widest, Mathf.Abs(up.x));
		}
		Assert.InRange(widest, 0.45f, 0.51f);	// sin 30
		Vector3 turned = spinning.transform.rotation * Vector3.forward;
		Assert.Equal(-1, Vector3.Dot(facing, turned), 3);	// 90 degrees a second, about y
		Assert.Equal(0, turned.y, 3);
	}
}
