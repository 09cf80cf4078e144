/*
 * Builds a smaller main menu at start-up. It clears the first-time bit, sets Elimination as the
 * play mode and spawns eight buttons across two menu levels through CreateButton. That method
 * matches the other main menu's but always uses one prefab, with no locked variant. Escape quits
 * the application.
 */
using UnityEngine;

public class MainMenuZalnotia : MonoBehaviour 
{
	public GameObject buttonPrefab;
		
	/// <summary>
	/// Takes the same parameters as the other menu's CreateButton. Every button comes from
	/// buttonPrefab, which must carry SlideInOut, ManualButton and ObjectID, since these are used
	/// without a check.
	/// </summary>
	void CreateButton( float y, ObjectID.IDType id, ManualButton.ButtonAction action, string text, bool moveIn, float moveTime, ManualButton.ButtonAction previous, ManualButton.ButtonAction next, ManualButton.ButtonAction enter, bool focus )
	{
		if( !buttonPrefab )
			return;
		
		// If no object is created, configuration is skipped without a log.
		GameObject newButton = Instantiate(buttonPrefab, Vector3.right*100.0f, Quaternion.identity ) as GameObject;
		if (!newButton)
			return;
		SlideInOut slide = newButton.GetComponent(typeof(SlideInOut)) as SlideInOut;
		slide.MoveIn = moveIn;
		slide.OutY = y;
		slide.InY = y;
		slide.StartOut = true; // always start outside of view for animation
		slide.Rate = moveTime;
		
		ManualButton mb = newButton.GetComponent(typeof(ManualButton)) as ManualButton;
		mb.action = action;
		mb.next = next;
		mb.previous = previous;
		mb.enter = enter;
		mb.keyboardHover = focus;
		
		ObjectID objectid = newButton.GetComponent(typeof(ObjectID)) as ObjectID;
		objectid.ID = id;
		
		// If LocalizeButton is absent, the first TextMesh among the button's children gets the raw
		// key as its label.
		LocalizeButton lb = newButton.GetComponent(typeof(LocalizeButton)) as LocalizeButton;
		if (lb)
		{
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
		// The play mode is set before any button exists, so a game started from this menu begins
		// in Elimination unless another call changes it.
		GameState.Instance.ClearFirstTimePlayingBit();
		
		// set elimination mode as default
		GameState.Instance.SetPlayMode(GameState.GamePlayMode.Elimination);
		
		// Rows sit 4 units apart here: 11.6, 7.6, 3.6 and -0.6. The button labelled Play is wired
		// to the Easy action.
		CreateButton(11.6f,  ObjectID.IDType.GenericMenuLevel1, ManualButton.ButtonAction.Easy,             "Play",        true, 0.1f, ManualButton.ButtonAction.Beginner,     ManualButton.ButtonAction.Medium,  ManualButton.ButtonAction.Elimination, false);
		CreateButton(7.6f,  ObjectID.IDType.GenericMenuLevel1, ManualButton.ButtonAction.Options,          "Options",     true, 0.2f, ManualButton.ButtonAction.Hard,         ManualButton.ButtonAction.More,     ManualButton.ButtonAction.Options,      false);
		CreateButton(3.6f,  ObjectID.IDType.GenericMenuLevel1, ManualButton.ButtonAction.InstructionsSimplified, "Instructions",     true, 0.3f, ManualButton.ButtonAction.Back5,         ManualButton.ButtonAction.MoreGames,     ManualButton.ButtonAction.Elimination, false);
		CreateButton(-0.6f, ObjectID.IDType.GenericMenuLevel1, ManualButton.ButtonAction.Exit,             "Quit",         true, 0.4f, ManualButton.ButtonAction.More,       ManualButton.ButtonAction.Beginner, ManualButton.ButtonAction.Elimination, false);
		
		// Level-2 buttons are created with moveIn false. Back1 at -8.6 leaves one empty row, at
		// -4.6, above it.
		CreateButton(7.6f,  ObjectID.IDType.GenericMenuLevel2, ManualButton.ButtonAction.SimpleBowl,       "SimpleBowl", false, 0.1f, ManualButton.ButtonAction.Back2,        ManualButton.ButtonAction.Tiers,    ManualButton.ButtonAction.Elimination, false);
		CreateButton(3.6f,  ObjectID.IDType.GenericMenuLevel2, ManualButton.ButtonAction.Aquarium,         "Aquarium",   false, 0.3f, ManualButton.ButtonAction.Tiers,        ManualButton.ButtonAction.Vases,   ManualButton.ButtonAction.Elimination, false);
		CreateButton(-0.6f, ObjectID.IDType.GenericMenuLevel2, ManualButton.ButtonAction.Vases,            "Vases",      false, 0.3f, ManualButton.ButtonAction.Aquarium,     ManualButton.ButtonAction.Cascade,  ManualButton.ButtonAction.Elimination, false);
		CreateButton(-8.6f, ObjectID.IDType.GenericMenuLevel2, ManualButton.ButtonAction.Back1,           "Backmenu",   false, 0.4f, ManualButton.ButtonAction.Timed,        ManualButton.ButtonAction.Elimination, ManualButton.ButtonAction.Beginner, false);
		
		// Tips and audio start after all eight buttons exist, as in the other menu.
		GameState.Instance.ShowTipsAndTricks();
		
		AudioManager.Instance.PlayAmbientMusic();
		AudioManager.Instance.PlaySoundEffect(AudioManager.AudioID.MenuSlide, 0.75f);		
	}
	
	void Update ()
	{
		// Releasing Escape quits whichever menu level is showing.
		if (Input.GetKeyUp( KeyCode.Escape ))
		{
			Application.Quit();
		}
	}
}
