/*
 * ManualButton turns a mesh in the scene into a clickable menu button. Each frame, Update asks
 * UpdateButton to read the mouse and pick a RenderState, then UpdateRenderTarget swaps the
 * material and marks a dirty rect. When a click completes, DoButtonAction switches on the button's
 * ButtonAction to slide menu levels in and out, load scenes, change settings, start store
 * purchases or step through the theme galleries. Buttons share the static keyStrokeDelay and
 * coordinate keyboardHover by searching the scene for every ManualButton. Start must run before
 * SetVisibility, because it captures the resting position that SetVisibility restores.
 */
using UnityEngine;
using Prime31;

public class ManualButton : MonoBehaviour {

	/// <summary>
	/// UpdateRenderTarget assigns one of these seven materials per RenderState. The Click variants
	/// are used while a toggle is on, and InactiveMaterial is used while Active is false.
	/// </summary>
	public Material NormalMaterial;
	public Material HoverMaterial;
	public Material PressMaterial;
	public Material InactiveMaterial;
	public Material ClickNormalMaterial;
	public Material ClickHoverMaterial;
	public Material ClickPressMaterial;

	/// <summary>
	/// When false, UpdateButton returns InactiveMaterial before reading any input, so the button
	/// neither highlights nor runs its action. SwitchScreenResolutionStates sets this on the Screen
	/// buttons.
	/// </summary>
	public bool Active = true;

	/// <summary>
	/// Armed while the mouse is held over the button. The next frame over the button with the mouse
	/// up turns it into WasButtonPressed and clears it. Moving off while holding leaves it armed
	/// until that happens or ResetState runs.
	/// </summary>
	private bool WasMousePressed = false;
	/// <summary>
	/// UpdateButton clears this every frame once Active is checked, so it is true only during the
	/// frame a click completes.
	/// </summary>
	private bool WasButtonPressed = false;

	/// <summary>
	/// Unity stores enum fields as integers, so inserting a member shifts the meaning of values
	/// already saved in scenes and prefabs. New members are appended at the end.
	/// </summary>
	public enum ButtonAction {
		Nothing,
		MainMenu,
		Options,
		About,
		NewGame,
		Easy,
		Medium,
		Hard,
		Continue,
		Back,
		Elimination,
		FreeStyle,
		Timed,
		Timed1,
		Timed3,
		Timed5,
		Timed10,
		ToggleMusic,
		ToggleSoundEffects,
		LevelSelection,
		CloseInstructions,
		Vases,
		Aquarium,
		Cascade,
		Tiers,
		SimpleBowl,
		Back1,
		Back2,
		Back3,
		Back4,
		Exit,
		Restart,
		InGameMenu,
		More,
		MusicList,
		MusicPlay,
		MusicStop,
		MusicPause,
		MusicNext,
		MusicPrev,
		Instructions,
		NextInstructions1,
		NextInstructions2,
		Timed20,
		MoreGames,
		NoAds,
		CloseOptions,
		LaserPointer,
		ShowNextBall,
		UseTouch,
		CloseLanguage,
		Tweet,
		Facebook,
		ChooseLanguage,
		LanguageDefault,
		LanguageEnglish,
		LanguageFrench,
		LanguageSpanish,
		LanguageGerman,
		LanguagePortuguese,
		RateApp,
		RemindRating,
		DontRate,
		Back5,
		Back6,
		Back7,
		/// <summary>
		/// Screen0 to Screen13 must stay consecutive. DoButtonAction subtracts Screen0 to index
		/// Screen.resolutions (Screen3 gives index 3), and ResolveScreenNextPrevious counts forward
		/// from Screen0.
		/// </summary>
		Screen0,
		Screen1,
		Screen2,
		Screen3,
		Screen4,
		Screen5,
		Screen6,
		Screen7,
		Screen8,
		Screen9,
		Screen10,
		Screen11,
		Screen12,
		Screen13,
		ScreenResolutions,
		CloseResolution,
		LanguageItalian,
		LanguageJapanese,
		LanguageChinese,
		PremiumFeatures,
		Customize,
		CustomizeBackground,
		CustomizeMarbles,
		ZenGardenDay,
		ZenGardenNight,
		NextBackground,
		PrevBackground,
		NextMarble,
		PrevMarble,
		CustomizeDone,
		LoadMason,
		LoadWine,
		LoadMixMatch,
		MoreJars,
		LoadGumballs,
		Beginner,
		Ming,
		TheGreatBallDrop,
		FullScreen,
		Race,
		PlayNext,
		NextInstructions3,
		PlayPrev,
		PauseGame,
		UnPauseGame,
		NextInstructions4,
		LanguageSwedish,
		LanguageDutch,
		NextPremium,
		PreviousPremium,
		Leaderboards,
		EliminateLeaderboard,
		RaceLeaderboard,
		Time5LeaderBoard,
		Time10LeaderBoard,
		Time3LeaderBoard,
		Time20LeaderBoard,
		Time15LeaderBoard,
		AlreadyPurchased,
		LORVOZANews,
		LORVOZAMoreGames,
		Play,
		LORVOZATellAFriend,
		LORVOZASupport,
		LORVOZAPrivacy,
		LORVOZATerms,
		CloseAbout,
		MainMenuRate,
		CloseMainMenuRate,
		InstructionsSimplified,
		PremiumUpgrade1,
		PremiumUpgrade2,
		PremiumUpgrade3,
		PremiumUpgrade4,
		PremiumUpgrade5,
		WatchVideo
	};
		
	/// <summary>
	/// With Toggle, UpdateButton flips PressedState before calling DoButtonAction, so toggle
	/// actions read the new value.
	/// </summary>
	public enum ButtonStyle {
		PushButton,
		Toggle
	};
	
	
	public ButtonStyle Style = ButtonStyle.PushButton;
	
	/// <summary>
	/// Holds the toggle's on or off value and selects the Click materials. Start loads it from
	/// GameState for the settings toggles. For PauseGame, UpdateExternalState rewrites it every
	/// frame.
	/// </summary>
	public bool PressedState = false;


	public GameObject selectedHighlightObject = null;
	/// <summary>
	/// NoAds instantiates this when the store supports IAP. When it is null, no dialog appears.
	/// </summary>
	public GameObject dialogObjectPrefab = null;
	
	/// <summary>
	/// Set at the end of Start and restored by SetVisibility(true).
	/// </summary>
	private Vector3 ButtonPos;

	/// <summary>
	/// None never comes from UpdateButton. ForceUpdateState uses it so the next UpdateRenderTarget
	/// call always sees a change. Inactive changes no material, while InactiveMaterial is what a
	/// disabled button reports.
	/// </summary>
	public enum RenderState {
		None,
		Inactive,
		InactiveMaterial,
		Normal,
		Hover,
		Pressed,
		NormalClicked,
		HoverClicked,
		PressedClicked
	};
	
	public ButtonAction action = ButtonAction.Nothing;
	public RenderState currentState = RenderState.None;
	/// <summary>
	/// Update skips the button entirely while this is below GameState's current UI depth. For
	/// example, depth 1 with GameState at 2 freezes the button with its last material, so buttons
	/// under an open dialog ignore input.
	/// </summary>
	public int UILevelDepth = 1;
	
	// Keys
	public ButtonAction next = ButtonAction.Nothing;
	public ButtonAction previous = ButtonAction.Nothing;
	public ButtonAction enter = ButtonAction.Nothing;
	public ButtonAction altNext = ButtonAction.Nothing;
	public ButtonAction altPrev = ButtonAction.Nothing;
	
	// Isolated hover because it crosses input types
	public bool keyboardHover = false;
	
	/// <summary>
	/// Records the last value given to SetVisibility.
	/// </summary>
	public bool VisibleState = true;

	public bool simulateLogin = false;

	public ButtonAction GetButtonAction() {
		return action;
	}

	public void SetButtonAction(ButtonAction act) {
		action = act;
	}

	/// <summary>
	/// Because UpdateButton clears the flag each frame, a caller polling from another script's
	/// Update sees whatever value was current when that script ran. Unity does not fix the order
	/// between scripts unless it is configured.
	/// </summary>
	public bool IsButtonPressed() {
		return WasButtonPressed;
	}

	/// <summary>
	/// Hides the button by moving it 100 units up instead of disabling it, so Update keeps running.
	/// Calling this with true before Start has run moves the button to the zero vector, because
	/// ButtonPos is still its default.
	/// </summary>
	public void SetVisibility(bool fState) {
		VisibleState = fState;
		if (VisibleState) {
			transform.position = ButtonPos;
		} else {
			transform.position = Vector3.up * 100.0f;
		}
	}
	
	/// <summary>
	/// Clears a press in progress, so a press that began before this call does not fire on the next
	/// release over the button.
	/// </summary>
	public void ResetState() {
		WasButtonPressed = false;
		WasMousePressed = false;
	}

	/// <summary>
	/// Shared by every ManualButton. Holds the realtime of the last accepted keyboard move, so the
	/// throttle applies across all buttons.
	/// </summary>
	static float keyStrokeDelay = 0.0f;
	/// <summary>
	/// Moves the keyboard highlight to the first scene button whose action matches, clearing only
	/// this button's highlight. Requests within 0.1 s of the last accepted one are refused unless
	/// force is set. For example, a move at 5.00 s refuses 5.05 s and accepts 5.12 s. The timestamp
	/// is updated before searching, so a failed search also starts a new 0.1 s window. Returns
	/// false when no button matches.
	/// </summary>
	public bool SelectNextButton(ButtonAction nextAction, bool force) {		
		if ((Time.realtimeSinceStartup - keyStrokeDelay) < 0.1f && !force) {
			return false;
		}

		keyStrokeDelay = Time.realtimeSinceStartup;

		ManualButton[] objects = (ManualButton[])FindSceneObjectsOfType(typeof(ManualButton));
		foreach (ManualButton obj in objects) {
			if (obj.action == nextAction) {
				obj.keyboardHover = true;
				keyboardHover = false;
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// UpdateButton calls this before marking the mouse-hovered button, so at most that one button
	/// keeps keyboardHover.
	/// </summary>
	public static void ClearKeyboardHoverState() {
		ManualButton[] objects = (ManualButton[])FindSceneObjectsOfType(typeof(ManualButton));
		foreach (ManualButton obj in objects) {
			obj.keyboardHover = false;
		}
	}

	/// <summary>
	/// Slides out every menu item that is currently in, at all levels. Callers follow it with
	/// OpenMenus, so the old level leaves while the new one enters.
	/// </summary>
	private void CloseMenus() {
		ObjectID[] objects = (ObjectID[])FindSceneObjectsOfType(typeof(ObjectID));
		foreach (ObjectID obj in objects) {
			if (obj.IsMenuItem()) {
				SlideInOut slider = obj.gameObject.GetComponent(typeof(SlideInOut)) as SlideInOut;
				if (slider) {
					if (slider.IsObjectIn()) {						
						slider.SlideOut();
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Level 0 to 7 selects items answering IsMenuLevel1 to IsMenuLevel8. Any other value falls to
	/// the default case and opens every menu item. The slide sound plays even when nothing was out.
	/// </summary>
	public void OpenMenus(int Level) {
		ObjectID[] objects = (ObjectID[])FindSceneObjectsOfType(typeof(ObjectID));
		foreach (ObjectID obj in objects) {
			if (obj.IsMenuItem()) {
				switch (Level) {
				case 0:
					if (!obj.IsMenuLevel1())
						continue;
					break;
				case 1:
					if (!obj.IsMenuLevel2())
						continue;
					break;
				case 2:
					if (!obj.IsMenuLevel3())
						continue;
					break;
				case 3:
					if (!obj.IsMenuLevel4())
						continue;
					break;
				case 4:
					if (!obj.IsMenuLevel5())
						continue;
					break;
				case 5:
					if (!obj.IsMenuLevel6())
						continue;
					break;
				case 6:
					if (!obj.IsMenuLevel7())
						continue;
					break;
				case 7:
					if (!obj.IsMenuLevel8())
						continue;
					break;
				default:
					break;
				}

				SlideInOut slider = obj.gameObject.GetComponent(typeof(SlideInOut)) as SlideInOut;
				if (slider) {
					if (slider.IsObjectOut()) {						
						slider.SlideIn();
					}
				}
			}
		}

		AudioManager.Instance.PlaySoundEffect(AudioManager.AudioID.MenuSlide, 0.75f);
	}

	/// <summary>
	/// Stops scanning at the first moving slider. DoButtonAction returns early on true, so clicks
	/// made during a slide run no action.
	/// </summary>
	public bool AreMenusMoving() {
		ObjectID[] objects = (ObjectID[])FindSceneObjectsOfType(typeof(ObjectID));
		bool bMoving = false;
		foreach (ObjectID obj in objects) {
			if (obj.IsMenuItem()) {
				SlideInOut slider = obj.gameObject.GetComponent(typeof(SlideInOut)) as SlideInOut;
				if (slider) {
					bMoving |= slider.IsMoving();
				}
				if (bMoving)
					break;
			}
		}
		return bMoving;
	}
	
	/// <summary>
	/// Runs the behaviour bound to action. It is called only from UpdateButton when a click
	/// completes. Several cases search the scene for a helper component and silently do nothing if
	/// it is absent.
	/// </summary>
	private void DoButtonAction() {
		if (AreMenusMoving())
			return;

		// These play for every action that gets past the moving check, including Nothing and
		// actions whose case is empty.
		GameState.Instance.PlayButtonTouch();

		AudioManager.Instance.PlaySoundEffect(AudioManager.AudioID.ButtonPress, 1.0f);
		switch (action) {
		case ButtonAction.NewGame:
			CloseMenus();
			OpenMenus(1);
			break;
		case ButtonAction.Play:
			CloseMenus();
			OpenMenus(1);
			break;
		// Returns to menu index 0 and closes both popups that deeper levels may have opened.
		case ButtonAction.Back1:
		case ButtonAction.Back5:
		case ButtonAction.Back6:
			CloseMenus();
			OpenMenus(0);
			GameState.Instance.CloseImagePopup();
			GameState.Instance.CloseThemePopup();
			break;
		// Wherever IsLORVOZA is tested, the same menu sits one index higher than in the other
		// layout. Here that is 2 instead of 1.
		case ButtonAction.Back7:
			CloseMenus();
			if (GameState.IsLORVOZA)
				OpenMenus(2);
			else
				OpenMenus(1);
			break;
		case ButtonAction.Back2:
			CloseMenus();
			OpenMenus(1);
			GameState.Instance.CloseImagePopup();
			break;
		// In the IsLORVOZA layout, Timed mode returns to index 4, the index Timed opens in that
		// layout. Every other case returns to 2.
		case ButtonAction.Back3:
			CloseMenus();
			if (GameState.IsLORVOZA && GameState.Instance.playMode == GameState.GamePlayMode.Timed)
				OpenMenus(4);
			else
				OpenMenus(2);
			break;
		case ButtonAction.FullScreen:
			break;
		case ButtonAction.Continue:
			break;
		// Sets the mode before opening the next level. The time text is cleared because this mode
		// is untimed.
		case ButtonAction.Elimination:
			GameState.Instance.SetPlayMode(GameState.GamePlayMode.Elimination);
			CloseMenus();
			if (GameState.IsLORVOZA)
				OpenMenus(3);
			else
				OpenMenus(2);
			ImagePopup elimpopup = FindObjectOfType(typeof(ImagePopup)) as ImagePopup;
			if (elimpopup) {
				elimpopup.SetGameModeText("Elimination");
				elimpopup.SetGameTimeText(string.Empty);
			}
			break;
		case ButtonAction.FreeStyle:
			GameState.Instance.SetPlayMode(GameState.GamePlayMode.Freestyle);
			CloseMenus();
			if (GameState.IsLORVOZA)
				OpenMenus(3);
			else
				OpenMenus(2);
			ImagePopup freestylepopup = FindObjectOfType(typeof(ImagePopup)) as ImagePopup;
			if (freestylepopup) {
				freestylepopup.SetGameModeText("Freestyle");
				freestylepopup.SetGameTimeText(string.Empty);
			}
			break;
		case ButtonAction.More:
			CloseMenus();
			if (GameState.IsLORVOZA)
				OpenMenus(5);
			else
				OpenMenus(4);
			break;
		case ButtonAction.MainMenu:
			Utils.LoadMainMenu();
			break;
		case ButtonAction.PremiumFeatures:
			Utils.LoadLevelPremiumFeatures();
			break;
		// While Advertising.isEnabled is true, the Wine jar leads to the premium features scene
		// instead of its level. LoadGumballs, LoadMason and Ming follow the same rule.
		case ButtonAction.LoadWine:
			if (Advertising.isEnabled) {
				Utils.LoadLevelPremiumFeatures();
			} else {
				Utils.LoadLevelWine();
			}
			break;
		case ButtonAction.LoadGumballs:
			if (Advertising.isEnabled) {
				Utils.LoadLevelPremiumFeatures();
			} else {
				Utils.LoadLevelGumballs();
			}
			break;
		case ButtonAction.PlayNext:
			Utils.LoadNextLevel();
			break;
		case ButtonAction.PlayPrev:
			Utils.LoadPrevLevel();
			break;
		case ButtonAction.NextInstructions1:
			Utils.LoadLevelInstructions2();
			break;
		case ButtonAction.NextInstructions2:
			Utils.LoadLevelInstructions3();
			break;
		case ButtonAction.NextInstructions3:
			Utils.LoadLevelInstructions4();
			break;
		case ButtonAction.NextInstructions4:
			Utils.LoadLevelInstructions5();
			break;
		// Time.timeScale is global and survives a scene load, so it is reset first. Otherwise a
		// restart from the PauseGame state would load frozen.
		case ButtonAction.Restart:
			Time.timeScale = 1.0f;
			Application.LoadLevel (Application.loadedLevel);
			break;
		case ButtonAction.Instructions:
			Utils.LoadLevelInstructions();
			break;
		case ButtonAction.InstructionsSimplified:
			Utils.LoadLevelInstructionsSimplified();
			break;
		// Picks one of two store listings according to Advertising.isEnabled.
		case ButtonAction.RateApp:
			if (Advertising.isEnabled)
				Utils.LaunchURL("market://details?id=com.ZenvaNor.JarOfMarblesLite");
			else
				Utils.LaunchURL("market://details?id=com.ZenvaNor.JarOfMarbles");
			break;
		case ButtonAction.TheGreatBallDrop:
			GameState.Instance.CloseAppRating(false);
			string greatballdropurl = Localize.Instance.GetLanguageDB().GetStringValue("GBDURL");
			break;
		case ButtonAction.DontRate:
			GameState.Instance.CloseAppRating(false);
			break;
		// Differs from DontRate only in the flag passed to CloseAppRating.
		case ButtonAction.RemindRating:
			GameState.Instance.CloseAppRating(true);
			break;
		// Opens index 3 (4 with IsLORVOZA). The TimedN buttons then open index 2 (3), the same
		// index that Elimination, FreeStyle and Race open directly.
		case ButtonAction.Timed:
			GameState.Instance.SetPlayMode(GameState.GamePlayMode.Timed);
			CloseMenus();
			if (GameState.IsLORVOZA)
				OpenMenus(4);
			else
				OpenMenus(3);
			ImagePopup timepopup = FindObjectOfType(typeof(ImagePopup)) as ImagePopup;
			if (timepopup) {
				timepopup.SetGameModeText("Timed");
			}
			break;
		// No time text is set here. In Race mode, OnHoverStart sets the time per jar.
		case ButtonAction.Race:
			GameState.Instance.SetPlayMode(GameState.GamePlayMode.Race);
			CloseMenus();
			if (GameState.IsLORVOZA)
				OpenMenus(3);
			else
				OpenMenus(2);
			ImagePopup racepopup = FindObjectOfType(typeof(ImagePopup)) as ImagePopup;
			if (racepopup) {
				racepopup.SetGameModeText("Race");
			}
			break;
		case ButtonAction.SimpleBowl:
			Utils.LoadLevelSimple();
			break;
		case ButtonAction.Vases:
			Utils.LoadLevelVases();
			break;
		case ButtonAction.Leaderboards:
			Utils.LoadLevelLeaderboards();
			break;
		case ButtonAction.Aquarium:
			Utils.LoadLevelAquarium();
			break;
		case ButtonAction.LoadMason:
			if (Advertising.isEnabled) {
				Utils.LoadLevelPremiumFeatures();
			} else {
				Utils.LoadLevelMason();
			}
			break;
		case ButtonAction.Ming:
			if (Advertising.isEnabled) {
				Utils.LoadLevelPremiumFeatures();
			} else {
				Utils.LoadLevelMing();
			}
			break;
		case ButtonAction.Tiers:
			Utils.LoadLevelTiers();
			break;
		case ButtonAction.Cascade:
			Utils.LoadLevelCascade();
			break;
		case ButtonAction.MoreGames:
		case ButtonAction.LORVOZAMoreGames:
			MoreGameProvider.OpenMoreGamesDialog();
			break;
		case ButtonAction.LORVOZANews:
			break;
		case ButtonAction.LORVOZAPrivacy:
			Application.OpenURL("http://www.zenvanor.com/?page_id=181");
			break;
		case ButtonAction.LORVOZATerms:
			break;
		case ButtonAction.About:
			GameState.Instance.OpenAboutMenu();
			break;
		case ButtonAction.CloseAbout:
			GameState.Instance.CloseAboutMenu();
			DialogController.CloseAllDialogs();
			break;
		case ButtonAction.MainMenuRate:
			GameState.Instance.OpenMainMenuRateWindow();
			break;
		case ButtonAction.CloseMainMenuRate:
			GameState.Instance.CloseMainMenuRateWindow();
			break;
		case ButtonAction.LORVOZASupport:
			Application.OpenURL("http://www.zenvanor.com/?page_id=34");
			break;
		// In the editor a notification is also shown, and RestorePurchases is still called
		// afterwards.
		case ButtonAction.AlreadyPurchased:
			if (Application.isEditor) {
				GameState.Instance.OpenNotificationWindow (
					"NoStore",
					"Unable to connect to store",
					"TryLater",
					10.0f
					);
			}
			Store.Instance.RestorePurchases();
			break;
		// Purchases every item with Promotional currency that the enumeration reports, not just
		// the first one.
		case ButtonAction.WatchVideo:
			Store.Instance.EnumStoreItems(0, delegate(StoreItem item) {
				if (item.Currency == StoreItem.CurrencyType.Promotional) {
					item.PurchaseItem();
				}
			});
			break;
		case ButtonAction.PremiumUpgrade1:
			GameState.Instance.upgrade1.PurchaseItem();
			break;
		case ButtonAction.PremiumUpgrade2:
			GameState.Instance.upgrade2.PurchaseItem();
			break;
		case ButtonAction.PremiumUpgrade3:
			GameState.Instance.upgrade3.PurchaseItem();
			break;
		case ButtonAction.PremiumUpgrade4:
			GameState.Instance.upgrade4.PurchaseItem();
			break;
		case ButtonAction.PremiumUpgrade5:
			GameState.Instance.upgrade5.PurchaseItem();
			break;
		// In the editor this shows a notification and turns ads off locally. Either way, it then
		// shows the purchase dialog when IAP is supported, or otherwise opens the store listing
		// and loads the main menu. Finally it returns the menus to index 0.
		case ButtonAction.NoAds:
			if (Application.isEditor) {
				GameState.Instance.OpenNotificationWindow (
					"NoStore",
					"Unable to connect to store",
					"TryLater",
					10.0f
					);
				Advertising.isEnabled = false;
			}
			if (Store.Instance.CanSupportFeature(Store.StoreCapabilities.IAP)) {
				if (dialogObjectPrefab != null)
					Instantiate(dialogObjectPrefab);
			} else {
				Utils.LaunchURL("market://details?id=com.ZenvaNor.JarOfMarbles");
				Utils.LoadMainMenu();
			}
			CloseMenus();
			OpenMenus(0);
			break;
		// Application.Quit has no effect inside the editor, so only the log line shows there.
		case ButtonAction.Exit:
		{
			Debug.Log("Application Quit requested: ");
			Application.Quit();
			break;
		}
		case ButtonAction.InGameMenu:
		{
			DropController controller = FindObjectOfType(typeof(DropController)) as DropController;
			if (controller) {
				controller.LoadInGameMenu();
			}
			break;
		}
		// Closes the in-game menu only if a DropController exists. Dirty rects are then
		// invalidated, as other cases that remove overlay content do.
		case ButtonAction.Back:
		{
			DropController controller = FindObjectOfType(typeof(DropController)) as DropController;
			if (controller) {
				controller.CloseInGameMenu();
				Utils.InvalidateAllDirtyRects();
			}
			break;
		}
		case ButtonAction.CloseOptions:
			GameState.Instance.CloseOptionsMenu();
			break;
		case ButtonAction.ChooseLanguage:
			GameState.Instance.OpenLanguagesMenu();
			break;
		case ButtonAction.CloseLanguage:
			GameState.Instance.CloseLanguagesMenu();
			break;
		case ButtonAction.Options:
			GameState.Instance.OpenOptionsMenu();
			break;
		// Destroys every object flagged as instructions, not just the one holding this button.
		case ButtonAction.CloseInstructions:
		{
			ObjectID[] objects = (ObjectID[])FindSceneObjectsOfType(typeof(ObjectID));
			foreach (ObjectID obj in objects) {
				if (obj.IsInstructions()) {
					DestroyObject(obj.gameObject);
				}
			}
			break;
		}
		// PressedState already holds the flipped value. The current volume is passed back
		// unchanged, so only the on/off state changes.
		case ButtonAction.ToggleMusic:
			GameState.Instance.SetMusicState (PressedState, GameState.Instance.GetMusicVolume());
			break;
		case ButtonAction.ToggleSoundEffects:
			GameState.Instance.SetSoundFXState (PressedState, GameState.Instance.GetFXVolume());
			break;
		case ButtonAction.LaserPointer:
			GameState.Instance.SetLaserPointerState (PressedState);
			break;
		case ButtonAction.ShowNextBall:
			GameState.Instance.SetNextBallState (PressedState);
			break;
		case ButtonAction.UseTouch:
			GameState.Instance.SetMultiTouchState (PressedState);
			break;
		// Undefined is passed here, in contrast to the explicit languages below.
		case ButtonAction.LanguageDefault:
			Localize.Instance.SetPreferredLanguage (Localize.SupportedLanguages.Undefined);
			break;
		case ButtonAction.LanguageEnglish:
			Localize.Instance.SetPreferredLanguage (Localize.SupportedLanguages.English);
			break;
		case ButtonAction.LanguageFrench:
			Localize.Instance.SetPreferredLanguage (Localize.SupportedLanguages.French);
			break;
		case ButtonAction.LanguageItalian:
			Localize.Instance.SetPreferredLanguage (Localize.SupportedLanguages.Italian);
			break;
		case ButtonAction.LanguageJapanese:
			Localize.Instance.SetPreferredLanguage (Localize.SupportedLanguages.Japanese);
			break;
		case ButtonAction.LanguageChinese:
			Localize.Instance.SetPreferredLanguage (Localize.SupportedLanguages.Chinese);
			break;
		case ButtonAction.LanguageSpanish:
			Localize.Instance.SetPreferredLanguage(Localize.SupportedLanguages.Spanish);
			break;
		case ButtonAction.LanguageGerman:
			Localize.Instance.SetPreferredLanguage(Localize.SupportedLanguages.German);
			break;
		case ButtonAction.LanguagePortuguese:
			Localize.Instance.SetPreferredLanguage(Localize.SupportedLanguages.Portuguese);
			break;
		case ButtonAction.LanguageSwedish:
			Localize.Instance.SetPreferredLanguage(Localize.SupportedLanguages.Swedish);
			break;
		case ButtonAction.LanguageDutch:
			Localize.Instance.SetPreferredLanguage(Localize.SupportedLanguages.Dutch);
			break;
		
		case ButtonAction.ZenGardenDay:
			GameState.Instance.SetThemeBackground(GameState.ThemeBackground.ZenDay);
			break;
		case ButtonAction.ZenGardenNight:
			GameState.Instance.SetThemeBackground(GameState.ThemeBackground.ZenNight);
			break;
		
		// The minutes do not follow the action names. Timed1 sets 3, Timed3 sets 5, Timed5 sets
		// 10, Timed10 sets 15 and Timed20 sets 20, and each matching text key is shown.
		case ButtonAction.Timed1:
			CloseMenus();
			if (GameState.IsLORVOZA)
				OpenMenus(3);
			else
				OpenMenus(2);
			GameState.Instance.SetGameTime(Utils.MinutesToSeconds(3.0f));
			ImagePopup timed1popup = FindObjectOfType(typeof(ImagePopup)) as ImagePopup;
			if (timed1popup) {
				timed1popup.SetGameTimeText("3minutes");
			}
			break;
		case ButtonAction.Timed3:
			CloseMenus();
			if (GameState.IsLORVOZA)
				OpenMenus(3);
			else
				OpenMenus(2);
			GameState.Instance.SetGameTime(Utils.MinutesToSeconds(5.0f));
			ImagePopup timed3popup = FindObjectOfType(typeof(ImagePopup)) as ImagePopup;
			if (timed3popup) {
				timed3popup.SetGameTimeText("5minutes");
			}
			break;
		case ButtonAction.Timed5:
			CloseMenus();
			if (GameState.IsLORVOZA)
				OpenMenus(3);
			else
				OpenMenus(2);
			GameState.Instance.SetGameTime(Utils.MinutesToSeconds(10.0f));
			ImagePopup timed5popup = FindObjectOfType(typeof(ImagePopup)) as ImagePopup;
			if (timed5popup) {
				timed5popup.SetGameTimeText("10minutes");
			}
			break;
		case ButtonAction.Timed10:
			CloseMenus();
			if (GameState.IsLORVOZA)
				OpenMenus(3);
			else
				OpenMenus(2);
			GameState.Instance.SetGameTime(Utils.MinutesToSeconds(15.0f));
			ImagePopup timed10popup = FindObjectOfType(typeof(ImagePopup)) as ImagePopup;
			if (timed10popup) {
				timed10popup.SetGameTimeText("15minutes");
			}
			break;
		case ButtonAction.Timed20:
			CloseMenus();
			if (GameState.IsLORVOZA)
				OpenMenus(3);
			else
				OpenMenus(2);
			GameState.Instance.SetGameTime(Utils.MinutesToSeconds(20.0f));
			ImagePopup timed20popup = FindObjectOfType(typeof(ImagePopup)) as ImagePopup;
			if (timed20popup) {
				timed20popup.SetGameTimeText("20minutes");
			}
			break;
			
		// The index is action minus Screen0, so Screen5 reads Screen.resolutions[5] and saves 5
		// under "Resolution". The index must be below Screen.resolutions.Length, or the array
		// access throws.
		case ButtonAction.Screen0:
		case ButtonAction.Screen1:
		case ButtonAction.Screen2:
		case ButtonAction.Screen3:
		case ButtonAction.Screen4:
		case ButtonAction.Screen5:
		case ButtonAction.Screen6:
		case ButtonAction.Screen7:
		case ButtonAction.Screen8:
		case ButtonAction.Screen9:
		case ButtonAction.Screen10:
		case ButtonAction.Screen11:
		case ButtonAction.Screen12:
		case ButtonAction.Screen13:
			{
				int width = Screen.resolutions[action - ButtonAction.Screen0].width;
				int height = Screen.resolutions[action - ButtonAction.Screen0].height;
				ScreenManager.SetResolution (width, height, true);
				PlayerPrefs.SetInt("Resolution", action - ButtonAction.Screen0);
			}
			break;
		case ButtonAction.ScreenResolutions:
			GameState.Instance.OpenResolutionMenu();
			break;
		// The menu is closed first, and then the chosen resolution is applied through the scene's
		// ScreenResolution component, if any.
		case ButtonAction.CloseResolution:
		{
			GameState.Instance.CloseResolutionMenu();
			ScreenResolution screenResolution = FindObjectOfType(typeof(ScreenResolution)) as ScreenResolution;
			if (screenResolution) 
				screenResolution.ApplyScreenResolution();
			break;
		}
		// Closes the in-game menu and the options menu before opening the theme popup, so only the
		// popup remains over the game.
		case ButtonAction.Customize:
		{
			DropController controller = FindObjectOfType(typeof(DropController)) as DropController;
			if (controller) {
				controller.CloseInGameMenu();
				Utils.InvalidateAllDirtyRects();
			}
			GameState.Instance.CloseOptionsMenu();
			GameState.Instance.OpenThemePopup();
			break;
		}
		case ButtonAction.CustomizeBackground:
		{
			CloseMenus();
			OpenMenus(6);
			GameState.Instance.OpenThemePopup();
			break;
		}
		// The next menu opens before the difficulty is set and the image popup appears. Easy,
		// Medium and Hard differ only in the difficulty value.
		case ButtonAction.Beginner:
			CloseMenus();
			if (GameState.IsLORVOZA)
				OpenMenus(2);
			else
				OpenMenus(1);
			GameState.Instance.SetDifficulty(GameState.PlayDifficulty.Beginner);
			GameState.Instance.OpenImagePopup();
			break;
		case ButtonAction.Easy:
			CloseMenus();
			if (GameState.IsLORVOZA)
				OpenMenus(2);
			else
				OpenMenus(1);
			GameState.Instance.SetDifficulty(GameState.PlayDifficulty.Easy);
			GameState.Instance.OpenImagePopup();
			break;
		case ButtonAction.Medium:
			CloseMenus();
			if (GameState.IsLORVOZA)
				OpenMenus(2);
			else
				OpenMenus(1);
			GameState.Instance.SetDifficulty(GameState.PlayDifficulty.Medium);
			GameState.Instance.OpenImagePopup();
			break;
		case ButtonAction.Hard:
			CloseMenus();
			if (GameState.IsLORVOZA)
				OpenMenus(2);
			else
				OpenMenus(1);
			GameState.Instance.SetDifficulty(GameState.PlayDifficulty.Hard);
			GameState.Instance.OpenImagePopup();
			break;
		case ButtonAction.MoreJars:
			CloseMenus();
			OpenMenus(7);
			break;
		// Every Leaderboards in the scene is switched to the mode. Timed boards also receive their
		// minutes (3, 5, 10, 15 or 20), while Elimination and Race pass 0.
		case ButtonAction.EliminateLeaderboard:
		{
			Leaderboards[] objects = (Leaderboards[])FindSceneObjectsOfType(typeof(Leaderboards));
			foreach (Leaderboards obj in objects) {
				obj.ShowVisible(GameState.GamePlayMode.Elimination,0);
			}
			break;
		}
		case ButtonAction.RaceLeaderboard:
		{
			Leaderboards[] objects = (Leaderboards[])FindSceneObjectsOfType(typeof(Leaderboards));
			foreach (Leaderboards obj in objects) {
				obj.ShowVisible(GameState.GamePlayMode.Race,0);
			}
			break;
		}
		case ButtonAction.Time20LeaderBoard:
		{
			Leaderboards[] objects = (Leaderboards[])FindSceneObjectsOfType(typeof(Leaderboards));
			foreach (Leaderboards obj in objects) {
				obj.ShowVisible(GameState.GamePlayMode.Timed,20);
			}
			break;
		}
		case ButtonAction.Time10LeaderBoard:
		{
			Leaderboards[] objects = (Leaderboards[])FindSceneObjectsOfType(typeof(Leaderboards));
			foreach (Leaderboards obj in objects) {
				obj.ShowVisible(GameState.GamePlayMode.Timed,10);
			}
			break;
		}
		case ButtonAction.Time15LeaderBoard:
		{
			Leaderboards[] objects = (Leaderboards[])FindSceneObjectsOfType(typeof(Leaderboards));
			foreach (Leaderboards obj in objects) {
				obj.ShowVisible(GameState.GamePlayMode.Timed,15);
			}
			break;
		}
		case ButtonAction.Time5LeaderBoard:
		{
			Leaderboards[] objects = (Leaderboards[])FindSceneObjectsOfType(typeof(Leaderboards));
			foreach (Leaderboards obj in objects) {
				obj.ShowVisible(GameState.GamePlayMode.Timed,5);
			}
			break;
		}
		case ButtonAction.Time3LeaderBoard:
		{
			Leaderboards[] objects = (Leaderboards[])FindSceneObjectsOfType(typeof(Leaderboards));
			foreach (Leaderboards obj in objects) {
				obj.ShowVisible(GameState.GamePlayMode.Timed,3);
			}
			break;
		}
		// The gallery index is cast straight to ThemeBackground, so the gallery order must match
		// that enum. The preview, the marble theme and the popup close follow, with each scene
		// lookup optional.
		case ButtonAction.CustomizeDone:
		{
			GallerySlider slider = FindObjectOfType(typeof(GallerySlider)) as GallerySlider;
			if (slider) {
				GameState.Instance.SetThemeBackground((GameState.ThemeBackground)slider.GetIndex());
				ThemePreview preview = FindObjectOfType(typeof(ThemePreview)) as ThemePreview;
				if (preview) {
					preview.SetThemeTexture(GameState.Instance.GetThemeBackgroundTexture(GameState.Instance.GetBackgroundTheme()));
					Utils.InvalidateAllDirtyRects();
					Utils.InvalidateBackgroundLayer();
				}
			}

			MarbleSwitcher marbleswitcher = FindObjectOfType(typeof(MarbleSwitcher)) as MarbleSwitcher;
			if (marbleswitcher) {
				GameState.Instance.SetThemeMarble(marbleswitcher.GetCurrentTheme());
			}

			GameState.Instance.CloseThemePopup();
			break;
		}
		case ButtonAction.UnPauseGame:
			Time.timeScale = 1.0f;
			break;
		// Switches between 0 and 1. Any other scale, such as 0.5, counts as running and goes to 0.
		// UpdateExternalState mirrors the result into PressedState.
		case ButtonAction.PauseGame:
			if (Time.timeScale == 0.0f) {
				Time.timeScale = 1.0f;
			} else {
				Time.timeScale = 0.0f;
			}
			break;
		// Stepping onto the Done sentinel steps back, so the gallery stays on the last real
		// background. The sound plays only when the index actually moves, while SetIndex is always
		// called.
		case ButtonAction.NextBackground:
		{
			
			GallerySlider slider = FindObjectOfType(typeof(GallerySlider)) as GallerySlider;
			if (slider) {
				int idx = slider.GetIndex()+1;
				GameState.ThemeBackground bg = (GameState.ThemeBackground)idx;
				if (bg == GameState.ThemeBackground.Done) {
					idx--;
				} else {
					AudioManager.Instance.PlaySoundEffect(AudioManager.AudioID.BackgroundSlide, 0.8f);
				}
				slider.SetIndex(idx, true);
			}
			break;
		}
		// Clamps at index 0. At the first background the click re-sets index 0 silently.
		case ButtonAction.PrevBackground:
		{
			GallerySlider slider = FindObjectOfType(typeof(GallerySlider)) as GallerySlider;
			if (slider) {
				int idx = slider.GetIndex()-1;
				if (idx < 0) {
					idx = 0;
				} else {
					AudioManager.Instance.PlaySoundEffect(AudioManager.AudioID.BackgroundSlide, 0.8f);
				}
				slider.SetIndex(idx, true);
			}
			break;
		}
		// The premium gallery runs from index 1 to 3. Here the upper end is clamped, so at 3 the
		// index stays 3 with no sound. PreviousPremium clamps the lower end at 1.
		case ButtonAction.NextPremium:
		{
			GallerySlider slider = FindObjectOfType(typeof(GallerySlider)) as GallerySlider;
			if (slider) {
				int idx = slider.GetIndex()+1;
				if (idx > 3) {
					idx = 3;
				} else {
					AudioManager.Instance.PlaySoundEffect(AudioManager.AudioID.BackgroundSlide, 0.8f);
				}
				slider.SetIndex(idx, true);
			}
			break;
		}
		case ButtonAction.PreviousPremium:
		{
			GallerySlider slider = FindObjectOfType(typeof(GallerySlider)) as GallerySlider;
			if (slider) {
				int idx = slider.GetIndex()-1;
				if (idx < 1) {
					idx = 1;
				} else {
					AudioManager.Instance.PlaySoundEffect(AudioManager.AudioID.BackgroundSlide, 0.8f);
				}
				slider.SetIndex(idx, true);
			}
			break;
		}
		// Stops before the Done sentinel. At the last marble theme nothing is called and no sound
		// plays.
		case ButtonAction.NextMarble:
		{
			
			MarbleSwitcher switcher = FindObjectOfType(typeof(MarbleSwitcher)) as MarbleSwitcher;
			if (switcher) {
				int idx = (int)switcher.GetCurrentTheme()+1;
				GameState.ThemeMarbles mb = (GameState.ThemeMarbles)idx;
				if (mb != GameState.ThemeMarbles.Done) {
					switcher.SetMarbleTheme((GameState.ThemeMarbles)idx);
					AudioManager.Instance.PlaySoundEffect(AudioManager.AudioID.MarblePyramidDrop, 1.0f);
				}
			}
			break;
		}
		// At theme 0 the computed index is -1, so the click does nothing.
		case ButtonAction.PrevMarble:
		{
			MarbleSwitcher switcher = FindObjectOfType(typeof(MarbleSwitcher)) as MarbleSwitcher;
			if (switcher) {
				int idx = (int)switcher.GetCurrentTheme()-1;
				if (idx >= 0) {
					switcher.SetMarbleTheme((GameState.ThemeMarbles)idx);
					AudioManager.Instance.PlaySoundEffect(AudioManager.AudioID.MarblePyramidDrop, 1.0f);
				}
			}
			break;
		}
		default:
			break;
		}
	}

	/// <summary>
	/// Sets Active on every Screen0 to Screen13 button to the given value. All other buttons hit
	/// continue and are left alone. Start calls this for the FullScreen button with the current
	/// Screen.fullScreen.
	/// </summary>
	private void SwitchScreenResolutionStates(bool fullscreen) {
		ManualButton[] objects = (ManualButton[])FindSceneObjectsOfType(typeof(ManualButton));
		foreach (ManualButton obj in objects) {
			switch (obj.action) {
				case ManualButton.ButtonAction.Screen0:
				case ManualButton.ButtonAction.Screen1:
				case ManualButton.ButtonAction.Screen2:
				case ManualButton.ButtonAction.Screen3:
				case ManualButton.ButtonAction.Screen4:
				case ManualButton.ButtonAction.Screen5:
				case ManualButton.ButtonAction.Screen6:
				case ManualButton.ButtonAction.Screen7:
				case ManualButton.ButtonAction.Screen8:
				case ManualButton.ButtonAction.Screen9:
				case ManualButton.ButtonAction.Screen10:
				case ManualButton.ButtonAction.Screen11:
				case ManualButton.ButtonAction.Screen12:
				case ManualButton.ButtonAction.Screen13:
					break;
				default:
					continue;
			}
			// motify button
			obj.Active = fullscreen;
		}
	}

	/// <summary>
	/// Runs before the Active check in UpdateButton, so even a disabled PauseGame button tracks the
	/// pause state. PressedState is true while time runs and false at timeScale 0.
	/// </summary>
	private void UpdateExternalState() {
		// handle state based on external events
		switch (action) {
			case ButtonAction.PauseGame:
				PressedState = (Time.timeScale == 0.0f)?false:true;
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// Called once when the pointer enters the button. For jar buttons it shows the jar's image
	/// and, in Race mode, sets and shows that jar's race time. The race time is therefore chosen by
	/// the last jar hovered, not by the click. For Zen buttons it previews the background.
	/// </summary>
	private void OnHoverStart() {
		AudioManager.Instance.PlaySoundEffect(AudioManager.AudioID.ButtonHover, 1.0f);
		switch (action) {
			case ButtonAction.Aquarium:
			{
				ImagePopup.ImageType imgType = ImagePopup.ImageType.Aquarium;
				float time = Utils.GetRaceGameTime("aquarium");
				ImagePopup imgpopup = FindObjectOfType(typeof(ImagePopup)) as ImagePopup;
				if (imgpopup) {
					imgpopup.SetImgeTexture(imgType);
					if (GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Race) {
						GameState.Instance.SetGameTime(time);
						imgpopup.SetGameTimeText(Utils.FormatTime(time));
					}
				}
				break;
			}
			case ButtonAction.Vases:
			{
				ImagePopup.ImageType imgType = ImagePopup.ImageType.Vases;
				float time = Utils.GetRaceGameTime("vases");
				ImagePopup imgpopup = FindObjectOfType(typeof(ImagePopup)) as ImagePopup;
				if (imgpopup) {
					imgpopup.SetImgeTexture(imgType);
					if (GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Race) {
						GameState.Instance.SetGameTime(time);
						imgpopup.SetGameTimeText(Utils.FormatTime(time));
					}
				}
				break;
			}
			case ButtonAction.SimpleBowl:
			{
				ImagePopup.ImageType imgType = ImagePopup.ImageType.Simple;
				float time = Utils.GetRaceGameTime("simplebowl");
				ImagePopup imgpopup = FindObjectOfType(typeof(ImagePopup)) as ImagePopup;
				if (imgpopup) {
					imgpopup.SetImgeTexture(imgType);
					if (GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Race) {
						GameState.Instance.SetGameTime(time);
						imgpopup.SetGameTimeText(Utils.FormatTime(time));
					}
				}
				break;
			}
			case ButtonAction.Cascade:
			{
				ImagePopup.ImageType imgType = ImagePopup.ImageType.Cascade;
				float time = Utils.GetRaceGameTime("cascade");
				ImagePopup imgpopup = FindObjectOfType(typeof(ImagePopup)) as ImagePopup;
				if (imgpopup) {
					imgpopup.SetImgeTexture(imgType);
					if (GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Race) {
						GameState.Instance.SetGameTime(time);
						imgpopup.SetGameTimeText(Utils.FormatTime(time));
					}
				}
				break;
			}
			case ButtonAction.Tiers:
			{
				ImagePopup.ImageType imgType = ImagePopup.ImageType.Tiers;
				float time = Utils.GetRaceGameTime("tiers");
				ImagePopup imgpopup = FindObjectOfType(typeof(ImagePopup)) as ImagePopup;
				if (imgpopup) {
					imgpopup.SetImgeTexture(imgType);
					if (GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Race) {
						GameState.Instance.SetGameTime(time);
						imgpopup.SetGameTimeText(Utils.FormatTime(time));
					}
				}
				break;
			}
			case ButtonAction.LoadWine:
			{
				ImagePopup.ImageType imgType = ImagePopup.ImageType.Wine;
				float time = Utils.GetRaceGameTime("wine");
				ImagePopup imgpopup = FindObjectOfType(typeof(ImagePopup)) as ImagePopup;
				if (imgpopup) {
					imgpopup.SetImgeTexture(imgType);
					if (GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Race) {
						GameState.Instance.SetGameTime(time);
						imgpopup.SetGameTimeText(Utils.FormatTime(time));
					}
				}
				break;
			}
			case ButtonAction.LoadMason:
			{
				ImagePopup.ImageType imgType = ImagePopup.ImageType.Mason;
				float time = Utils.GetRaceGameTime("mason");
				ImagePopup imgpopup = FindObjectOfType(typeof(ImagePopup)) as ImagePopup;
				if (imgpopup) {
					imgpopup.SetImgeTexture(imgType);
					if (GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Race) {
						GameState.Instance.SetGameTime(time);
						imgpopup.SetGameTimeText(Utils.FormatTime(time));
					}
				}
				break;
			}
			case ButtonAction.LoadGumballs:
			{
				ImagePopup.ImageType imgType = ImagePopup.ImageType.Gumball;
				float time = Utils.GetRaceGameTime("gumballs");
				ImagePopup imgpopup = FindObjectOfType(typeof(ImagePopup)) as ImagePopup;
				if (imgpopup) {
					imgpopup.SetImgeTexture(imgType);
					if (GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Race) {
						GameState.Instance.SetGameTime(time);
						imgpopup.SetGameTimeText(Utils.FormatTime(time));
					}
				}
				break;
			}
			case ButtonAction.Ming:
			{
				ImagePopup.ImageType imgType = ImagePopup.ImageType.Ming;
				float time = Utils.GetRaceGameTime("ming");
				ImagePopup imgpopup = FindObjectOfType(typeof(ImagePopup)) as ImagePopup;
				if (imgpopup) {
					imgpopup.SetImgeTexture(imgType);
					if (GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Race) {
						GameState.Instance.SetGameTime(time);
						imgpopup.SetGameTimeText(Utils.FormatTime(time));
					}
				}
				break;
			}
			case ButtonAction.ZenGardenDay:
			{
				ThemePreview preview = FindObjectOfType(typeof(ThemePreview)) as ThemePreview;
				if (preview) {
					preview.SetThemeTexture(GameState.Instance.GetThemeBackgroundTexture(GameState.ThemeBackground.ZenDay));
				}
				break;
			}
			case ButtonAction.ZenGardenNight:
			{
				ThemePreview preview = FindObjectOfType(typeof(ThemePreview)) as ThemePreview;
				if (preview) {
					preview.SetThemeTexture(GameState.Instance.GetThemeBackgroundTexture(GameState.ThemeBackground.ZenNight));
				}
				break;
			}
			default:
				break;
		}
	}
	
	/// <summary>
	/// Restores the preview to the stored theme. After a ZenGardenDay or ZenGardenNight click has
	/// set a new theme, ending the hover shows that new theme.
	/// </summary>
	private void OnHoverEnd() {
		switch (action) {
			case ButtonAction.ZenGardenDay:
			case ButtonAction.ZenGardenNight:
			{
				ThemePreview preview = FindObjectOfType(typeof(ThemePreview)) as ThemePreview;
				if (preview) {
					preview.SetThemeTexture(GameState.Instance.GetThemeBackgroundTexture(GameState.Instance.GetBackgroundTheme()));
				}
				break;
			}
			default:
				break;
		}
	}
		
	/// <summary>
	/// Builds a ring for keyboard moves: CloseResolution, then Screen0 up to the last available
	/// Screen button, then back to CloseResolution. Actions outside this set return without moving.
	/// </summary>
	private void ResolveScreenNextPrevious(bool next)
	{
		// Capped at 14 because only Screen0 to Screen13 exist.
		int maxscreens = Screen.resolutions.Length;
		if (maxscreens > 14)
			maxscreens = 14;

		// Both neighbours default to CloseResolution, so the last Screen button's next move and
		// Screen0's previous move lead there.
		ButtonAction nextAction = ButtonAction.CloseResolution;
		ButtonAction prevAction = ButtonAction.CloseResolution;
		switch (action)
		{
			case ButtonAction.Screen0:
				if (maxscreens>1)
					nextAction = ButtonAction.Screen1;
				break;
			case ButtonAction.Screen1:
				if (maxscreens>2)
					nextAction = ButtonAction.Screen2;
				prevAction = ButtonAction.Screen0;
				break;
			case ButtonAction.Screen2:
				if (maxscreens>3)
					nextAction = ButtonAction.Screen3;
				prevAction = ButtonAction.Screen1;
				break;
			case ButtonAction.Screen3:
				if (maxscreens>4)
					nextAction = ButtonAction.Screen4;
				prevAction = ButtonAction.Screen2;
				break;
			case ButtonAction.Screen4:
				if (maxscreens>5)
					nextAction = ButtonAction.Screen5;
				prevAction = ButtonAction.Screen3;
				break;
			case ButtonAction.Screen5:
				if (maxscreens>6)
					nextAction = ButtonAction.Screen6;
				prevAction = ButtonAction.Screen4;
				break;
			case ButtonAction.Screen6:
				if (maxscreens>7)
					nextAction = ButtonAction.Screen7;
				prevAction = ButtonAction.Screen5;
				break;
			case ButtonAction.Screen7:
				if (maxscreens>8)
					nextAction = ButtonAction.Screen8;
				prevAction = ButtonAction.Screen6;
				break;
			case ButtonAction.Screen8:
				if (maxscreens>9)
					nextAction = ButtonAction.Screen9;
				prevAction = ButtonAction.Screen7;
				break;
			case ButtonAction.Screen9:
				if (maxscreens>10)
					nextAction = ButtonAction.Screen10;
				prevAction = ButtonAction.Screen8;
				break;
			case ButtonAction.Screen10:
				if (maxscreens>11)
					nextAction = ButtonAction.Screen11;
				prevAction = ButtonAction.Screen9;
				break;
			case ButtonAction.Screen11:
				if (maxscreens>12)
					nextAction = ButtonAction.Screen12;
				prevAction = ButtonAction.Screen10;
				break;
			case ButtonAction.Screen12:
				if (maxscreens>13)
					nextAction = ButtonAction.Screen13;
				prevAction = ButtonAction.Screen11;
				break;
			case ButtonAction.Screen13:
				prevAction = ButtonAction.Screen12;
				break;
			case ButtonAction.CloseResolution:
				nextAction = ButtonAction.Screen0;
				// With 3 resolutions, this gives Screen0 + 3 - 1, which is Screen2, the last
				// available button.
				prevAction = (ButtonAction)((int)ButtonAction.Screen0+maxscreens-1);
				break;
			default:
				return;
		}

		// Goes through the 0.1 s throttle without force, so fast repeats are dropped.
		SelectNextButton((next? nextAction: prevAction), false);
	}

	/// <summary>
	/// Loads the saved settings into PressedState, so toggles show the right material from the
	/// first frame.
	/// </summary>
	public void Start() {
		simulateLogin = GameState.Instance.SimulateFBLogin();

		if (action == ButtonAction.ToggleMusic)
			PressedState =  GameState.Instance.IsMusicEnabled();
		if (action == ButtonAction.FullScreen) {
			// The FullScreen button also enables the Screen buttons only while running full
			// screen.
			PressedState = Screen.fullScreen;
			SwitchScreenResolutionStates(PressedState);
		}
		
		if (action == ButtonAction.ToggleSoundEffects)
			PressedState = GameState.Instance.IsSoundFXEnabled();
		
		if (action == ButtonAction.LaserPointer)
			PressedState = GameState.Instance.IsUsingLaserPointer();
		
		if (action == ButtonAction.ShowNextBall)
			PressedState = GameState.Instance.IsUsingNextBall();
	
		if (action == ButtonAction.UseTouch)
			PressedState = GameState.Instance.IsTouchScreen();
		
		if (action == ButtonAction.WatchVideo) {
			TextMesh text = GetComponentInChildren(typeof(TextMesh)) as TextMesh;
			int views = 7 - Advertising.Instance.VideosWatched;
		}
		
		// Syncs the gallery to the stored background, passing false where clicks pass true.
		if (action == ButtonAction.NextBackground) {
			GallerySlider slider = FindObjectOfType(typeof(GallerySlider)) as GallerySlider;
			if (slider) {
				slider.SetIndex((int)GameState.Instance.GetBackgroundTheme(), false);
			}
		}
		switch (action) {
// Music Player Buttons
			case ButtonAction.MusicList:
			case ButtonAction.MusicPlay:
			case ButtonAction.MusicNext:
			case ButtonAction.MusicPrev:
				// Deactivating the object stops its Update, so these music buttons never react.
				gameObject.active = false;
				break;
			default:
				break;
		}
	
		// check for NoADS state
		switch (action) {
			case ButtonAction.NoAds:
			{
				
				break;
			}
			default:
				break;
		}
		// Unity defers DestroyObject until later in the frame, so the lines below still run.
		if (action == ButtonAction.TheGreatBallDrop)
			DestroyObject(gameObject);
		
		// Captured last, after the steps above.
		ButtonPos = transform.position;
	}
	
	/// <summary>
	/// None matches no real state, so the next UpdateRenderTarget reapplies the material and dirty
	/// rect. Because None is not a hover state, a following hover state also fires OnHoverStart
	/// again.
	/// </summary>
	public void ForceUpdateState() {
		currentState = ManualButton.RenderState.None;
	}

	/// <summary>
	/// Does nothing when the state is unchanged, so materials, hover callbacks and dirty rects fire
	/// only on transitions.
	/// </summary>
	private void UpdateRenderTarget(RenderState state) {
		if (currentState == state)
			return;
		// pressed is still over the button: hover starts once as the pointer comes on, and ends as it leaves
		bool wasHovering = (currentState == RenderState.Hover || currentState == RenderState.HoverClicked ||
			currentState == RenderState.Pressed || currentState == RenderState.PressedClicked);
		bool hovering = (state == RenderState.Hover || state == RenderState.HoverClicked ||
			state == RenderState.Pressed || state == RenderState.PressedClicked);
		// OnHoverEnd runs before the new material is set, so a preview is restored when the
		// pointer leaves or the button goes inactive.
		if (wasHovering && !hovering) {
				OnHoverEnd();
		}
			
		switch (state) {
    		case RenderState.Inactive:
				break;
    		case RenderState.InactiveMaterial:
				renderer.material = InactiveMaterial;
				break;
			case RenderState.Normal:
				renderer.material = NormalMaterial;
				break;
			case RenderState.Hover:
				if (!wasHovering)
					OnHoverStart();
				renderer.material = HoverMaterial;
				break;
			case RenderState.Pressed:
				if (!wasHovering)
					OnHoverStart();
				renderer.material = PressMaterial;
				break;
			case RenderState.NormalClicked:
				renderer.material = ClickNormalMaterial;
				break;
			case RenderState.HoverClicked:
				if (!wasHovering)
					OnHoverStart();
				renderer.material = ClickHoverMaterial;
				break;
			case RenderState.PressedClicked:
				if (!wasHovering)
					OnHoverStart();
				renderer.material = ClickPressMaterial;
				break;
			default:
				break;
		}
		
		// The dirty rect is centred on the button, with its size taken from the mesh bounds times
		// localScale. For example, bounds 1 wide, scale.x 2 and x 5 give a rect starting at 4, 2
		// wide. Without a MeshFilter, localScale itself is used as the size.
		Utils.InvalidateBackgroundLayer();
		// add dirty rect
		Vector3 pos = transform.position;
		Vector3 scale = transform.localScale;
		MeshFilter mesh = GetComponent(typeof(MeshFilter)) as MeshFilter;
		if (mesh) {
			scale.x = (mesh.mesh.bounds.max.x -mesh.mesh.bounds.min.x) * scale.x;
			scale.y = (mesh.mesh.bounds.max.y -mesh.mesh.bounds.min.y) * scale.y;
		}
		Utils.AddDirtyRect(pos.x - (scale.x/2), pos.y - (scale.y/2), scale.x, scale.y);
		
		// Stored only after the material and dirty rect are applied, so the early return compares
		// against what is actually shown.
		currentState = state;
	}

	/// <summary>
	/// Returns the state for this frame and runs the action when a click completes. For example, in
	/// frame 1 the mouse goes down over the button, giving Pressed and arming WasMousePressed. In
	/// frame 2 it is released over the button, so WasButtonPressed becomes true, the action runs
	/// and Pressed is shown. In frame 3 the button shows Hover.
	/// </summary>
	private RenderState UpdateButton() {
		RenderState localState = RenderState.Normal;

		UpdateExternalState();

		if (!Active) {
			return RenderState.InactiveMaterial;
		}
		// This is the state used when the pointer is not over the button.
		localState = (PressedState) ? RenderState.NormalClicked : RenderState.Normal;
		WasButtonPressed = false;
		
		if (Utils.IsMouseOverObject(gameObject)) {
			// This branch means the mouse is up, or was released this frame, while over the
			// button. Hovering also takes keyboard focus from every other button.
			if (!Utils.IsMousePressed() || Utils.IsMouseButtonReleased()) {
				// clear other states
				ClearKeyboardHoverState();
				keyboardHover = true;
			
				// do the action
				WasButtonPressed = WasMousePressed;				
				WasMousePressed = false;

				// A release over the button runs the action even if the press began elsewhere,
				// because IsMouseButtonReleased alone satisfies the test.
				if (WasButtonPressed || Utils.IsMouseButtonReleased()) {
					if (Style == ButtonStyle.Toggle) {
						PressedState = !PressedState;
					}
					DoButtonAction();										
				}
				// check the toggle state after action in case the button shows the next value
				if (Style == ButtonStyle.PushButton || !PressedState)
					localState = (WasButtonPressed) ? RenderState.Pressed : RenderState.Hover;
				else
					localState = (PressedState) ? RenderState.HoverClicked : RenderState.Hover;
			} else {
				// The mouse is held over the button. The press is armed so the later release
				// completes it.
				if (Style == ButtonStyle.PushButton || !PressedState)
					localState = RenderState.Pressed;
				else
					localState = RenderState.PressedClicked;
				WasMousePressed = true;
			}
		}
		
		return localState;
	}
	
	/// <summary>
	/// The depth gate comes first, so a covered button keeps its last material and ignores input.
	/// </summary>
	private void Update() {
		if (UILevelDepth < GameState.Instance.GetUILevelDepth())
			return;
		UpdateRenderTarget(UpdateButton());
	}
}
