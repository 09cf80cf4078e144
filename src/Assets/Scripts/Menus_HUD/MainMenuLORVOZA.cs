/*
 * Builds the main menu scene at start-up. It runs one-time game and store setup, then shows or
 * hides promotional objects based on a persisted flag and PlayerPrefs keys. Next it spawns the
 * menu buttons from prefabs. CreateButton is the single factory Start calls for each button: it
 * picks a normal or locked prefab, then writes height, slide timing, keyboard navigation links, a
 * menu level ID and a localized label into the new button's components. Only level-1 buttons are
 * created with moveIn true, and Update just watches for Escape to quit the application.
 */
using UnityEngine;

public class MainMenuLORVOZA : MonoBehaviour 
{
	/// <summary>
	/// Default prefab for every button that is not locked. It must carry SlideInOut, ManualButton
	/// and ObjectID components, because CreateButton uses them without checking.
	/// </summary>
	public GameObject buttonPrefab;
	/// <summary>
	/// Used instead of buttonPrefab only for the LoadMason, LoadWine, LoadGumballs and Ming
	/// actions, and only while Advertising.isEnabled is true.
	/// </summary>
	public GameObject lockedButtonPrefab;
	/// <summary>
	/// Spawned by Start when the persisted flag is still true and advertising is enabled. If it is
	/// left unassigned, it is skipped.
	/// </summary>
	public GameObject welcomePrefab; 
	
	/// <summary>
	/// Instantiates and configures one menu button. y is its height for both slide positions and id
	/// places it on a menu level. previous, next and enter are the actions its keyboard navigation
	/// links to, moveIn and moveTime drive the slide, and focus sets keyboard hover on creation.
	/// text is a localization key in the MainMenu table; it is shown as raw label text only when no
	/// LocalizeButton is found.
	/// </summary>
	void CreateButton( float y, ObjectID.IDType id, ManualButton.ButtonAction action, string text, bool moveIn, float moveTime, ManualButton.ButtonAction previous, ManualButton.ButtonAction next, ManualButton.ButtonAction enter, bool focus )
	{
		// Both prefabs are required, even though only four actions can use the locked one. If
		// either is missing, no button is created and nothing is logged.
		if( !buttonPrefab || !lockedButtonPrefab )
			return;
		
		GameObject newButton = null;
		
		// create a locked version when advertising is on 
		// but is not available.   we conditionally create
		// the select item menu items this way. 
		bool locked = Advertising.isEnabled;
		
		// Locking survives only for the four listed actions; every other action reaches default
		// and is unlocked. For example, with advertising enabled, LoadWine gets lockedButtonPrefab
		// while Play still gets buttonPrefab.
		switch (action)
		{
		case ManualButton.ButtonAction.LoadMason:
		case ManualButton.ButtonAction.LoadWine:
		case ManualButton.ButtonAction.LoadGumballs:
		case ManualButton.ButtonAction.Ming:
			break;
		default:
			locked = false;
			break;
		}
		
		if (locked)
		{
			// Both branches spawn at (100, 0, 0) with no rotation, so locked and unlocked buttons
			// differ only in prefab.
			newButton = Instantiate(lockedButtonPrefab, Vector3.right*100.0f, Quaternion.identity ) as GameObject;
		}
		else 
		{
			newButton = Instantiate(buttonPrefab, Vector3.right*100.0f, Quaternion.identity ) as GameObject;
		}

		if (!newButton)
			return;

		SlideInOut slide = newButton.GetComponent(typeof(SlideInOut)) as SlideInOut;
		// OutY and InY receive the same y, so the button keeps one height in both slide positions.
		// Rate carries moveTime.
		slide.MoveIn = moveIn;
		slide.OutY = y;
		slide.InY = y;
		slide.StartOut = true; // always start outside of view for animation
		slide.Rate = moveTime;
		
		ManualButton mb = newButton.GetComponent(typeof(ManualButton)) as ManualButton;
		// Navigation is stored as action values on the button itself, so moving between buttons
		// follows a chain of actions rather than object references.
		mb.action = action;
		mb.next = next;
		mb.previous = previous;
		mb.enter = enter;
		mb.keyboardHover = focus;
		
		ObjectID objectid = newButton.GetComponent(typeof(ObjectID)) as ObjectID;
		// The level ID is what separates buttons of one menu page from another. Start gives each
		// page its own GenericMenuLevel value.
		objectid.ID = id;
		
		LocalizeButton lb = newButton.GetComponent(typeof(LocalizeButton)) as LocalizeButton;
		if (lb)
		{
			// The text argument is passed as a lookup key in the MainMenu table, not displayed
			// directly.
			lb.SetTextID(text, "MainMenu");
		}
		else
		{
			Debug.LogError("Failed to create a localized button");
			
			// we should be using a LocalizeButton here, but in case it is
			// not there we set the text directly.
			TextMesh tm = newButton.GetComponentInChildren(typeof(TextMesh)) as TextMesh;
			if (tm)
			{
				tm.text = text;
			}
		}
	}
	
	void Start () 
	{
		// Setup runs before any button is spawned: the first-time bit is cleared, the store is
		// validated and the promos are decided. Buttons, tips and audio follow.
		GameState.Instance.ClearFirstTimePlayingBit();
		
		Store.Instance.ValidateStore();

		// The persisted flag defaults to true, so it reads true until the first run sets it false
		// below. It is cleared right after the check whatever the outcome. As a result, if
		// advertising is off on the first run, the welcome prefab is never shown on later runs
		// either.
		showWelcomePrefab = new PersistentBool("YellowGoldFishPrefab", true);

		// show the goldfish prefab and text when it enters the game
		// play promotion.
		if (showWelcomePrefab.Value &&
		    welcomePrefab != null &&
		    Advertising.isEnabled)
		{
			GameObject.Instantiate(welcomePrefab);
		}
		
		// turn it off so it is hidden next time
		showWelcomePrefab.Value = false;
		
		// In the editor the key is deleted on every run, so the rating prompt stays visible there.
		if (Application.isEditor)
			PlayerPrefs.DeleteKey("playerRatedGame");
		
		// Only the key's presence matters; any stored value hides the prompt.
		if (PlayerPrefs.HasKey("playerRatedGame"))
		{
			// GameObject.Find matches the exact name and searches only active objects, so a prompt
			// that is already inactive also leads to the warning.
			GameObject rate = GameObject.Find("Main Menu Rate Prompt");
			if (rate != null)
				rate.active = false;
			else
				Debug.LogWarning("Trying to disable main menu rating prompt, but cannot find it.");
		}

		// Same editor reset as the rating key, applied to the newsletter key, so that prompt also
		// stays visible in the editor.
		if (Application.isEditor)
			PlayerPrefs.DeleteKey("playerSubscribed");
		
		if (PlayerPrefs.HasKey("playerSubscribed"))
		{
			GameObject newsletter = GameObject.Find("Big Fish Newsletter");
			if (newsletter != null)
				newsletter.active = false;
			else
				Debug.LogWarning("Trying to disable newsletter prompt, but cannot find it.");
		}

		// Level-1 rows sit 3.5 units apart: 4.4, 0.9, -2.6, -6.1, -9.6 and -13.1. They are the
		// only buttons passed moveIn true, and each is given its own moveTime.
		CreateButton(4.4f,  ObjectID.IDType.GenericMenuLevel1, ManualButton.ButtonAction.Play,             "Play",        true, 0.4f, ManualButton.ButtonAction.Hard,         ManualButton.ButtonAction.More,     ManualButton.ButtonAction.Options,      false);
		CreateButton(0.9f,  ObjectID.IDType.GenericMenuLevel1, ManualButton.ButtonAction.Options,          "Options",     true, 0.4f, ManualButton.ButtonAction.Hard,         ManualButton.ButtonAction.More,     ManualButton.ButtonAction.Options,      false);
		// Without more-games support the -2.6 row stays empty; the rows below do not shift up.
		if (MoreGameProvider.SupportMoreGames) 
		{		
			CreateButton(-2.6f, ObjectID.IDType.GenericMenuLevel1, ManualButton.ButtonAction.MoreGames, 		"MoreGames",   true, 0.2f, ManualButton.ButtonAction.Instructions, ManualButton.ButtonAction.More, 	ManualButton.ButtonAction.Elimination, 	false);
		}
		CreateButton(-6.1f, ObjectID.IDType.GenericMenuLevel1, ManualButton.ButtonAction.More,             "More",        true, 0.5f, ManualButton.ButtonAction.Options,      ManualButton.ButtonAction.Exit,     ManualButton.ButtonAction.Instructions, false);
		// These two rows exist only with advertising on. With it off, More at -6.1 is the lowest
		// level-1 button.
		if (Advertising.isEnabled)
		{
			CreateButton(-9.6f, ObjectID.IDType.GenericMenuLevel1, ManualButton.ButtonAction.WatchVideo,      "Get Coins",     true, 0.5f, ManualButton.ButtonAction.Options,      ManualButton.ButtonAction.Exit,     ManualButton.ButtonAction.Instructions, false);
			CreateButton(-13.1f, ObjectID.IDType.GenericMenuLevel1, ManualButton.ButtonAction.PremiumFeatures, "PremiumUpgrade", true, 0.5f, ManualButton.ButtonAction.Options,      ManualButton.ButtonAction.Exit,     ManualButton.ButtonAction.Instructions, false);
		}		
		// Buttons on levels 2 to 8 are all created with moveIn false. Beginner is one of the four
		// buttons given focus true.
		CreateButton(7.9f,  ObjectID.IDType.GenericMenuLevel2, ManualButton.ButtonAction.Beginner,         "Beginner",   false, 0.1f, ManualButton.ButtonAction.Exit,         ManualButton.ButtonAction.Easy,    ManualButton.ButtonAction.Elimination, true);
		CreateButton(4.4f,  ObjectID.IDType.GenericMenuLevel2, ManualButton.ButtonAction.Easy,             "Easy",       false, 0.1f, ManualButton.ButtonAction.Beginner,     ManualButton.ButtonAction.Medium,  ManualButton.ButtonAction.Elimination, false);
		CreateButton(0.9f,  ObjectID.IDType.GenericMenuLevel2, ManualButton.ButtonAction.Medium,           "Medium",     false, 0.2f, ManualButton.ButtonAction.Easy,         ManualButton.ButtonAction.Hard,    ManualButton.ButtonAction.Elimination, false);
		CreateButton(-2.6f, ObjectID.IDType.GenericMenuLevel2, ManualButton.ButtonAction.Hard,             "Hard",       false, 0.3f, ManualButton.ButtonAction.Medium,       ManualButton.ButtonAction.Options, ManualButton.ButtonAction.Elimination, false);
		// The back row sits at -9.6, skipping -6.1, so a gap separates it from the choices above.
		CreateButton(-9.6f, ObjectID.IDType.GenericMenuLevel2, ManualButton.ButtonAction.Back1,           "Backmenu",   false, 0.4f, ManualButton.ButtonAction.Timed,        ManualButton.ButtonAction.Elimination, ManualButton.ButtonAction.Beginner, false);
		CreateButton(7.9f,  ObjectID.IDType.GenericMenuLevel3, ManualButton.ButtonAction.Elimination,      "Elimination",false, 0.1f, ManualButton.ButtonAction.Back1,        ManualButton.ButtonAction.FreeStyle,  ManualButton.ButtonAction.SimpleBowl, false);
		CreateButton(4.4f,  ObjectID.IDType.GenericMenuLevel3, ManualButton.ButtonAction.FreeStyle,        "Freestyle",  false, 0.2f, ManualButton.ButtonAction.Elimination, ManualButton.ButtonAction.Timed,       ManualButton.ButtonAction.SimpleBowl, false);
		CreateButton(0.9f,  ObjectID.IDType.GenericMenuLevel3, ManualButton.ButtonAction.Timed,            "Timed",      false, 0.3f, ManualButton.ButtonAction.FreeStyle,     ManualButton.ButtonAction.Race,    ManualButton.ButtonAction.Timed1, false);
		CreateButton(-2.6f, ObjectID.IDType.GenericMenuLevel3, ManualButton.ButtonAction.Race,             "Race",       false, 0.3f, ManualButton.ButtonAction.Timed,        ManualButton.ButtonAction.Back2,    ManualButton.ButtonAction.Timed1, false);
		CreateButton(-9.6f, ObjectID.IDType.GenericMenuLevel3, ManualButton.ButtonAction.Back2,           "Backmenu",   false, 0.4f, ManualButton.ButtonAction.Race,         ManualButton.ButtonAction.Elimination, ManualButton.ButtonAction.Beginner, false);
		// Level 4 starts higher, at 11.4, to fit seven rows: 11.4, 7.9, 4.4, 0.9, -2.6, -6.1 and
		// -9.6, in steps of 3.5.
		CreateButton(11.4f, ObjectID.IDType.GenericMenuLevel4, ManualButton.ButtonAction.SimpleBowl,       "SimpleBowl", false, 0.1f, ManualButton.ButtonAction.Back2,        ManualButton.ButtonAction.Tiers,    ManualButton.ButtonAction.Elimination, false);
		CreateButton(7.9f,  ObjectID.IDType.GenericMenuLevel4, ManualButton.ButtonAction.Aquarium,         "Aquarium",   false, 0.2f, ManualButton.ButtonAction.SimpleBowl,   ManualButton.ButtonAction.Tiers,    ManualButton.ButtonAction.Elimination, false);
		CreateButton(4.4f,  ObjectID.IDType.GenericMenuLevel4, ManualButton.ButtonAction.Tiers,            "Tiers",      false, 0.3f, ManualButton.ButtonAction.Aquarium,     ManualButton.ButtonAction.Vases,   ManualButton.ButtonAction.Elimination, false);
		CreateButton(0.9f,  ObjectID.IDType.GenericMenuLevel4, ManualButton.ButtonAction.Vases,            "Vases",      false, 0.3f, ManualButton.ButtonAction.Tiers,        ManualButton.ButtonAction.Cascade,  ManualButton.ButtonAction.Elimination, false);
		CreateButton(-2.6f, ObjectID.IDType.GenericMenuLevel4, ManualButton.ButtonAction.Cascade,          "Cascade",    false, 0.3f, ManualButton.ButtonAction.Vases,        ManualButton.ButtonAction.MoreJars, ManualButton.ButtonAction.Elimination, false);
		CreateButton(-6.1f, ObjectID.IDType.GenericMenuLevel4, ManualButton.ButtonAction.MoreJars,         "More",       false, 0.3f, ManualButton.ButtonAction.Cascade,      ManualButton.ButtonAction.Back2,    ManualButton.ButtonAction.LoadMason, false);
		CreateButton(-9.6f, ObjectID.IDType.GenericMenuLevel4, ManualButton.ButtonAction.Back3,            "Backstyle",  false, 0.3f, ManualButton.ButtonAction.MoreJars,     ManualButton.ButtonAction.SimpleBowl,      ManualButton.ButtonAction.Elimination, false);
		// Level 5 holds five timed choices and a back row on the same 3.5-unit grid, from 7.9 down
		// to -9.6.
		CreateButton(7.9f,  ObjectID.IDType.GenericMenuLevel5, ManualButton.ButtonAction.Timed1,           "3minutes",   false, 0.1f, ManualButton.ButtonAction.Back7,        ManualButton.ButtonAction.Timed3,   ManualButton.ButtonAction.SimpleBowl, false);
		CreateButton(4.4f,  ObjectID.IDType.GenericMenuLevel5, ManualButton.ButtonAction.Timed3,           "5minutes",   false, 0.2f, ManualButton.ButtonAction.Timed1,        ManualButton.ButtonAction.Timed5,   ManualButton.ButtonAction.SimpleBowl, false);
		CreateButton(0.9f,  ObjectID.IDType.GenericMenuLevel5, ManualButton.ButtonAction.Timed5,           "10minutes",  false, 0.3f, ManualButton.ButtonAction.Timed3,        ManualButton.ButtonAction.Timed10,  ManualButton.ButtonAction.SimpleBowl, false);
		CreateButton(-2.6f, ObjectID.IDType.GenericMenuLevel5, ManualButton.ButtonAction.Timed10,          "15minutes",  false, 0.3f, ManualButton.ButtonAction.Timed5,       ManualButton.ButtonAction.Timed20, ManualButton.ButtonAction.SimpleBowl, false);
		CreateButton(-6.1f, ObjectID.IDType.GenericMenuLevel5, ManualButton.ButtonAction.Timed20,          "20minutes",  false, 0.3f, ManualButton.ButtonAction.Timed10,       ManualButton.ButtonAction.Back7, ManualButton.ButtonAction.SimpleBowl, false);
		CreateButton(-9.6f, ObjectID.IDType.GenericMenuLevel5, ManualButton.ButtonAction.Back7,            "Backstyle",  false, 0.3f, ManualButton.ButtonAction.Timed20,       ManualButton.ButtonAction.Timed1,   ManualButton.ButtonAction.Elimination, false); 
		// Level 6 uses four rows, from 4.4 to -6.1. The three rows after Instructions pass focus
		// true and Nothing as their previous action.
		CreateButton(4.4f,  ObjectID.IDType.GenericMenuLevel6, ManualButton.ButtonAction.Instructions,     "Instructions",false, 0.1f, ManualButton.ButtonAction.Back5,        ManualButton.ButtonAction.MoreGames,  ManualButton.ButtonAction.Elimination, false); 
		CreateButton(0.9f,  ObjectID.IDType.GenericMenuLevel6, ManualButton.ButtonAction.Leaderboards,     "Leaderboards",false,0.4f, ManualButton.ButtonAction.Nothing,       ManualButton.ButtonAction.Medium,     ManualButton.ButtonAction.Elimination, true);
		CreateButton(-2.6f, ObjectID.IDType.GenericMenuLevel6, ManualButton.ButtonAction.About,            "About",        false,0.4f, ManualButton.ButtonAction.Nothing,       ManualButton.ButtonAction.Medium,     ManualButton.ButtonAction.Elimination, true);
		CreateButton(-6.1f, ObjectID.IDType.GenericMenuLevel6, ManualButton.ButtonAction.Back6,           "Backmenu",     false, 0.3f, ManualButton.ButtonAction.Nothing,       ManualButton.ButtonAction.Medium,     ManualButton.ButtonAction.Elimination, true);
		// Level 8 holds exactly the four actions that CreateButton swaps to lockedButtonPrefab
		// when advertising is enabled.
		CreateButton(7.9f,  ObjectID.IDType.GenericMenuLevel8, ManualButton.ButtonAction.LoadMason,       "Mason",  		false, 0.2f, ManualButton.ButtonAction.Back3,         ManualButton.ButtonAction.LoadWine, ManualButton.ButtonAction.Elimination, false);
		CreateButton(4.4f,  ObjectID.IDType.GenericMenuLevel8, ManualButton.ButtonAction.LoadWine,         "Wine",  		false, 0.3f, ManualButton.ButtonAction.LoadMason,     ManualButton.ButtonAction.LoadGumballs, ManualButton.ButtonAction.Elimination, false);
		CreateButton(0.9f,  ObjectID.IDType.GenericMenuLevel8, ManualButton.ButtonAction.LoadGumballs,     "Gumballs",  	false, 0.3f, ManualButton.ButtonAction.LoadWine,      ManualButton.ButtonAction.Ming,     ManualButton.ButtonAction.Elimination, false);
		CreateButton(-2.6f, ObjectID.IDType.GenericMenuLevel8, ManualButton.ButtonAction.Ming,              "Ming",  		false, 0.3f, ManualButton.ButtonAction.LoadGumballs,  ManualButton.ButtonAction.Back3,     ManualButton.ButtonAction.Elimination, false);
		// Back3 is also the action of the level-4 back row, so both back rows trigger the same
		// action.
		CreateButton(-6.1f, ObjectID.IDType.GenericMenuLevel8, ManualButton.ButtonAction.Back3,            "Back",  		false, 0.4f, ManualButton.ButtonAction.Ming,          ManualButton.ButtonAction.LoadMason,  ManualButton.ButtonAction.SimpleBowl, false);
		
		// Tips and audio start only after every button exists, and the MenuSlide effect is played
		// with 0.75 as its second argument.
		GameState.Instance.ShowTipsAndTricks();
		
		AudioManager.Instance.PlayAmbientMusic();
		AudioManager.Instance.PlaySoundEffect(AudioManager.AudioID.MenuSlide, 0.75f);		
	}
	
	void Update ()
	{
		// GetKeyUp is true only on the frame the key is released, so holding Escape does nothing
		// until it is let go.
		if (Input.GetKeyUp( KeyCode.Escape ))
		{
			Application.Quit();
		}
	}

	/// <summary>
	/// Created in Start, so it stays null before Start has run.
	/// </summary>
	PersistentBool showWelcomePrefab = null;
}
