/*
 * Builds all main-menu buttons at startup from one prefab, and quits the application when Escape
 * is released. Buttons are grouped by ObjectID level: 1 top menu, 2 game modes, 3 bowl styles, 4
 * time limits, 5 options and 8 more games. Each CreateButton call fixes a button's height, whether
 * it slides in, its slide rate, and the previous, next and enter actions that chain buttons for
 * keyboard navigation. Which buttons exist, and at which heights, depends on Advertising.isEnabled
 * and GameState.CanChangeLanguages.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Instances are cast to SlideInOut, ManualButton and ObjectID without null checks. The prefab
    /// needs all three, or CreateButton throws on the first property set. LocalizeButton is
    /// optional.
    /// </summary>
    public GameObject buttonPrefab;

    /// <summary>
    /// y becomes both OutY and InY, moveTime becomes the slider Rate, and focus becomes
    /// keyboardHover. previous, next and enter are stored on ManualButton as given.
    /// </summary>
    void CreateButton(float y, ObjectID.IDType id, ManualButton.ButtonAction action, 
        string text, bool moveIn, float moveTime, ManualButton.ButtonAction previous,
        ManualButton.ButtonAction next, ManualButton.ButtonAction enter, bool focus)
    {
        // With no prefab, every call returns early and the menu stays empty.
        if (!buttonPrefab) return;

        // Every button spawns 100 units along +x with no rotation, before its slider settings are
        // applied.
        GameObject buttonObject = (GameObject)Instantiate(buttonPrefab, 100.0f * Vector3.right, Quaternion.identity);

        if (!buttonObject) return;

        SlideInOut slider = (SlideInOut) buttonObject.GetComponent(typeof(SlideInOut));
        slider.MoveIn = moveIn;
        slider.OutY   = y;
        slider.InY    = y;
        // All buttons start out. Only those created with moveIn true, the level-1 set, are told to
        // move in.
        slider.StartOut = true;
        slider.Rate = moveTime;

        ManualButton button = (ManualButton) buttonObject.GetComponent(typeof(ManualButton));
        // previous and next name neighbouring buttons' actions; for example, Medium has previous
        // Easy and next Hard.
        button.action = action;
        button.next = next;
        button.previous = previous;
        button.enter = enter;
        button.keyboardHover = focus;

        ObjectID objectID = (ObjectID) buttonObject.GetComponent(typeof(ObjectID));
        // The level group comes from the id argument, for example GenericMenuLevel2 for the game
        // modes.
        objectID.ID = id;

        LocalizeButton contentText = (LocalizeButton) buttonObject.GetComponent(typeof(LocalizeButton));
        // The text argument is passed to SetTextID with the context "MainMenu". Without a
        // LocalizeButton, an error is logged and the raw text is written into the first TextMesh
        // found on the object or its children.
        if (contentText)
        {
            contentText.SetTextID(text, "MainMenu");  
        }
        else
        {
            Debug.LogError("Failed to create a localized button");

            TextMesh tm = (TextMesh) buttonObject.GetComponentInChildren(typeof(TextMesh));
            if (tm)
            {
                tm.text = text;
            }
        }        
    }

    void Start()
    {
        // The first-time bit is cleared before any button is created.
        GameState.Instance.ClearFirstTimePlayingBit();

        // Slots step down 4 units from 11.6 to -8.6, and the last button sits at -13.6. With
        // advertising, level 1 has no Beginner button and PremiumFeatures takes the -8.6 slot.
        // Without it, Beginner takes 11.6, moves Easy through More down one slot each, and gets
        // keyboard focus.
        if (Advertising.isEnabled)
        {
        	CreateButton(11.6f, ObjectID.IDType.GenericMenuLevel1, ManualButton.ButtonAction.Easy, "Easy", true, 0.1f, ManualButton.ButtonAction.Beginner, ManualButton.ButtonAction.Medium, ManualButton.ButtonAction.Elimination, false);
        	CreateButton(7.6f,  ObjectID.IDType.GenericMenuLevel1, ManualButton.ButtonAction.Medium, "Medium", true, 0.2f, ManualButton.ButtonAction.Easy, ManualButton.ButtonAction.Hard, ManualButton.ButtonAction.Elimination, false);
            CreateButton(3.6f,  ObjectID.IDType.GenericMenuLevel1, ManualButton.ButtonAction.Hard, "Hard", true, 0.3f, ManualButton.ButtonAction.Medium, ManualButton.ButtonAction.Options, ManualButton.ButtonAction.Elimination, false);
            // Options enters its own action and More enters Instructions; every other level-1
            // button enters Elimination.
            CreateButton(-0.6f, ObjectID.IDType.GenericMenuLevel1, ManualButton.ButtonAction.Options, "Options", true, 0.4f, ManualButton.ButtonAction.Hard, ManualButton.ButtonAction.More, ManualButton.ButtonAction.Options, false);
            CreateButton(-4.6f, ObjectID.IDType.GenericMenuLevel1, ManualButton.ButtonAction.More, "More", true, 0.5f, ManualButton.ButtonAction.Options, ManualButton.ButtonAction.Exit, ManualButton.ButtonAction.Instructions, false);
            CreateButton(-8.6f, ObjectID.IDType.GenericMenuLevel1, ManualButton.ButtonAction.PremiumFeatures, "PremiumButton", true, 0.3f, ManualButton.ButtonAction.More, ManualButton.ButtonAction.Easy, ManualButton.ButtonAction.Elimination, false);
            CreateButton(-13.6f, ObjectID.IDType.GenericMenuLevel1, ManualButton.ButtonAction.Exit, "Quit", true, 0.6f, ManualButton.ButtonAction.More, ManualButton.ButtonAction.Beginner, ManualButton.ButtonAction.Elimination, false);
        }
        else
        {
            CreateButton(11.6f, ObjectID.IDType.GenericMenuLevel1, ManualButton.ButtonAction.Beginner, "Beginner", true, 0.1f, ManualButton.ButtonAction.Exit, ManualButton.ButtonAction.Easy, ManualButton.ButtonAction.Elimination, true);
            CreateButton(7.6f, ObjectID.IDType.GenericMenuLevel1, ManualButton.ButtonAction.Easy, "Easy", true, 0.1f, ManualButton.ButtonAction.Beginner, ManualButton.ButtonAction.Medium, ManualButton.ButtonAction.Elimination, false);
            CreateButton(3.6f, ObjectID.IDType.GenericMenuLevel1, ManualButton.ButtonAction.Medium, "Medium", true, 0.2f, ManualButton.ButtonAction.Easy, ManualButton.ButtonAction.Hard, ManualButton.ButtonAction.Elimination, false);
            CreateButton(-0.6f, ObjectID.IDType.GenericMenuLevel1, ManualButton.ButtonAction.Hard, "Hard", true, 0.3f, ManualButton.ButtonAction.Medium, ManualButton.ButtonAction.Options, ManualButton.ButtonAction.Elimination, false);
            CreateButton(-4.6f, ObjectID.IDType.GenericMenuLevel1, ManualButton.ButtonAction.Options, "Options", true, 0.4f, ManualButton.ButtonAction.Hard, ManualButton.ButtonAction.More, ManualButton.ButtonAction.Options, false);
            CreateButton(-8.6f, ObjectID.IDType.GenericMenuLevel1, ManualButton.ButtonAction.More, "More", true, 0.5f, ManualButton.ButtonAction.Options, ManualButton.ButtonAction.Exit, ManualButton.ButtonAction.Instructions, false);
            CreateButton(-13.6f, ObjectID.IDType.GenericMenuLevel1, ManualButton.ButtonAction.Exit, "Quit", true, 0.6f, ManualButton.ButtonAction.More, ManualButton.ButtonAction.Beginner, ManualButton.ButtonAction.Elimination, false);
        }  

        // Level 2 is created with moveIn false, so it stays out. Elimination and Freestyle enter
        // SimpleBowl, the first level-3 button. Timed and Race enter Timed1, the first level-4
        // button.
        CreateButton(7.6f,  ObjectID.IDType.GenericMenuLevel2, ManualButton.ButtonAction.Elimination, "Elimination", false, 0.1f, ManualButton.ButtonAction.Back1, ManualButton.ButtonAction.FreeStyle, ManualButton.ButtonAction.SimpleBowl, false);
        CreateButton(3.6f,  ObjectID.IDType.GenericMenuLevel2, ManualButton.ButtonAction.FreeStyle, "Freestyle", false, 0.2f, ManualButton.ButtonAction.Elimination, ManualButton.ButtonAction.Timed, ManualButton.ButtonAction.SimpleBowl, false);       
        CreateButton(-0.6f, ObjectID.IDType.GenericMenuLevel2, ManualButton.ButtonAction.Timed, "Timed", false, 0.3f, ManualButton.ButtonAction.FreeStyle, ManualButton.ButtonAction.Race, ManualButton.ButtonAction.Timed1, false);       
        CreateButton(-4.6f,  ObjectID.IDType.GenericMenuLevel2, ManualButton.ButtonAction.Race, "Race", false, 0.3f, ManualButton.ButtonAction.Timed, ManualButton.ButtonAction.Back1, ManualButton.ButtonAction.Timed1, false);
        // Back1 closes the level-2 chain: previous Race, next Elimination, enter Beginner.
        CreateButton(-13.6f,  ObjectID.IDType.GenericMenuLevel2, ManualButton.ButtonAction.Back1, "Backmenu", false, 0.4f, ManualButton.ButtonAction.Race, ManualButton.ButtonAction.Elimination, ManualButton.ButtonAction.Beginner, false);
        
        // Bowls
        Debug.Log("Main menu: Advertising is " + Advertising.isEnabled);

        // With advertising, the bowl list starts at 7.6 and ends at Cascade. Without it, the list
        // shifts up one slot to make room for a MoreJars button whose enter action is LoadMason,
        // the first level-8 button.
        if (Advertising.isEnabled)  	
        {
            CreateButton(7.6f, ObjectID.IDType.GenericMenuLevel3, ManualButton.ButtonAction.SimpleBowl, "SimpleBowl", false, 0.1f, ManualButton.ButtonAction.Back2, ManualButton.ButtonAction.Tiers, ManualButton.ButtonAction.Elimination, false);
            CreateButton(3.6f, ObjectID.IDType.GenericMenuLevel3, ManualButton.ButtonAction.Tiers, "Tiers", false, 0.2f, ManualButton.ButtonAction.SimpleBowl, ManualButton.ButtonAction.Aquarium, ManualButton.ButtonAction.Elimination, false); 
    	    CreateButton(-0.6f, ObjectID.IDType.GenericMenuLevel3, ManualButton.ButtonAction.Aquarium, "Aquarium", false, 0.3f, ManualButton.ButtonAction.Tiers, ManualButton.ButtonAction.Vases, ManualButton.ButtonAction.Elimination, false);
    	    CreateButton(-4.6f, ObjectID.IDType.GenericMenuLevel3, ManualButton.ButtonAction.Vases, "Vases", false, 0.3f, ManualButton.ButtonAction.Aquarium, ManualButton.ButtonAction.Cascade, ManualButton.ButtonAction.Elimination, false);
    	    CreateButton(-8.6f, ObjectID.IDType.GenericMenuLevel3, ManualButton.ButtonAction.Cascade, "Cascade", false, 0.3f, ManualButton.ButtonAction.Vases, ManualButton.ButtonAction.Back2, ManualButton.ButtonAction.Elimination, false);
        }
        else
        {
            CreateButton(11.6f, ObjectID.IDType.GenericMenuLevel3, ManualButton.ButtonAction.SimpleBowl, "SimpleBowl", false, 0.1f, ManualButton.ButtonAction.Back2, ManualButton.ButtonAction.Tiers, ManualButton.ButtonAction.Elimination, false);
            CreateButton(7.6f, ObjectID.IDType.GenericMenuLevel3, ManualButton.ButtonAction.Tiers, "Tiers", false, 0.2f, ManualButton.ButtonAction.SimpleBowl, ManualButton.ButtonAction.Aquarium, ManualButton.ButtonAction.Elimination, false); 
    	    CreateButton(3.6f, ObjectID.IDType.GenericMenuLevel3, ManualButton.ButtonAction.Aquarium, "Aquarium", false, 0.3f, ManualButton.ButtonAction.Tiers, ManualButton.ButtonAction.Vases, ManualButton.ButtonAction.Elimination, false);
    	    CreateButton(-0.6f, ObjectID.IDType.GenericMenuLevel3, ManualButton.ButtonAction.Vases, "Vases", false, 0.3f, ManualButton.ButtonAction.Aquarium, ManualButton.ButtonAction.Cascade, ManualButton.ButtonAction.Elimination, false);
    	    CreateButton(-4.6f, ObjectID.IDType.GenericMenuLevel3, ManualButton.ButtonAction.Cascade, "Cascade", false, 0.3f, ManualButton.ButtonAction.Vases, ManualButton.ButtonAction.MoreJars, ManualButton.ButtonAction.Elimination, false);
    	    CreateButton(-8.6f, ObjectID.IDType.GenericMenuLevel3, ManualButton.ButtonAction.MoreJars, "More", false, 0.3f, ManualButton.ButtonAction.Cascade, ManualButton.ButtonAction.Back2, ManualButton.ButtonAction.LoadMason, false);
        }
        // Back2 is created in both cases, and its previous action is MoreJars either way.
        CreateButton(-13.6f, ObjectID.IDType.GenericMenuLevel3, ManualButton.ButtonAction.Back2, "Backstyle", false, 0.3f, ManualButton.ButtonAction.MoreJars, ManualButton.ButtonAction.SimpleBowl, ManualButton.ButtonAction.Elimination, false);
  	    
        // Time Limit
        CreateButton(7.6f, ObjectID.IDType.GenericMenuLevel4, ManualButton.ButtonAction.Timed1, "3minutes", false, 0.1f, ManualButton.ButtonAction.Back7, ManualButton.ButtonAction.Timed3, ManualButton.ButtonAction.SimpleBowl, false);
        CreateButton(3.6f, ObjectID.IDType.GenericMenuLevel4, ManualButton.ButtonAction.Timed3, "5minutes", false, 0.2f, ManualButton.ButtonAction.Timed1, ManualButton.ButtonAction.Timed5, ManualButton.ButtonAction.SimpleBowl, false); 
        CreateButton(-0.6f, ObjectID.IDType.GenericMenuLevel4, ManualButton.ButtonAction.Timed5, "10minutes", false, 0.3f, ManualButton.ButtonAction.Timed3, ManualButton.ButtonAction.Timed10, ManualButton.ButtonAction.SimpleBowl, false);
        CreateButton(-4.6f, ObjectID.IDType.GenericMenuLevel4, ManualButton.ButtonAction.Timed10, "15minutes", false, 0.3f, ManualButton.ButtonAction.Timed5, ManualButton.ButtonAction.Timed20, ManualButton.ButtonAction.SimpleBowl, false);
        CreateButton(-8.6f, ObjectID.IDType.GenericMenuLevel4, ManualButton.ButtonAction.Timed20, "20minutes", false, 0.3f, ManualButton.ButtonAction.Timed10, ManualButton.ButtonAction.Back7, ManualButton.ButtonAction.SimpleBowl, false);
        // Back7 loops back to Timed1 and enters Elimination.
        CreateButton(-13.6f, ObjectID.IDType.GenericMenuLevel4, ManualButton.ButtonAction.Back7, "Backstyle", false, 0.3f, ManualButton.ButtonAction.Timed20, ManualButton.ButtonAction.Timed1, ManualButton.ButtonAction.Elimination, false);
        
        // Options
        CreateButton(7.6f, ObjectID.IDType.GenericMenuLevel5, ManualButton.ButtonAction.Instructions, "Instructions", false, 0.1f, ManualButton.ButtonAction.Back5, ManualButton.ButtonAction.MoreGames, ManualButton.ButtonAction.Elimination, false);
        
        // Together, the two CanChangeLanguages checks keep Language and Leaderboards apart. When
        // languages can change, Language takes -0.6 and Leaderboards moves to -4.6; otherwise
        // Leaderboards takes -0.6.
        if (GameState.Instance.CanChangeLanguages())
            CreateButton(-0.6f, ObjectID.IDType.GenericMenuLevel5, ManualButton.ButtonAction.ChooseLanguage, "Language", false, 0.3f, ManualButton.ButtonAction.MoreGames, ManualButton.ButtonAction.ScreenResolutions, ManualButton.ButtonAction.ChooseLanguage, false);
        
        if (GameState.Instance.CanChangeLanguages())
        {
            // Leaderboards has previous Nothing and next Medium. It is the only level-5 button
            // given keyboard focus.
            CreateButton(-4.6f, ObjectID.IDType.GenericMenuLevel5, ManualButton.ButtonAction.Leaderboards, "Leaderboards", false, 0.4f, ManualButton.ButtonAction.Nothing, ManualButton.ButtonAction.Medium, ManualButton.ButtonAction.Elimination, true);
        }
        else
        {
            CreateButton(-0.6f, ObjectID.IDType.GenericMenuLevel5, ManualButton.ButtonAction.Leaderboards, "Leaderboards", false, 0.4f, ManualButton.ButtonAction.Nothing, ManualButton.ButtonAction.Medium, ManualButton.ButtonAction.Elimination, true);
        }
        
        // The back buttons on levels 5 and 8 sit at -12.6 rather than -13.6. Creation order does
        // not affect layout, because every height is passed explicitly.
        CreateButton(-12.6f, ObjectID.IDType.GenericMenuLevel5, ManualButton.ButtonAction.Back5, "Backmenu", false, 0.3f, ManualButton.ButtonAction.ScreenResolutions, ManualButton.ButtonAction.Instructions, ManualButton.ButtonAction.Beginner, false);
	    CreateButton(3.6f, ObjectID.IDType.GenericMenuLevel5, ManualButton.ButtonAction.MoreGames, "Moregames", false, 0.2f, ManualButton.ButtonAction.Instructions, ManualButton.ButtonAction.ChooseLanguage, ManualButton.ButtonAction.Elimination, false);
        
        // More games
        GameState.Instance.OpenRateApp();

    	// Level 8 links Mason, Wine, Gumballs and Ming in a loop through Back3, whose enter action
    	// is SimpleBowl.
    	CreateButton(7.6f,  ObjectID.IDType.GenericMenuLevel8, ManualButton.ButtonAction.LoadMason, "Mason", false, 0.2f, ManualButton.ButtonAction.Back3, ManualButton.ButtonAction.LoadWine, ManualButton.ButtonAction.Elimination, false);
    	CreateButton(3.6f,  ObjectID.IDType.GenericMenuLevel8, ManualButton.ButtonAction.LoadWine, "Wine", false, 0.3f, ManualButton.ButtonAction.LoadMason, ManualButton.ButtonAction.LoadGumballs, ManualButton.ButtonAction.Elimination, false);
    	CreateButton(-0.6f, ObjectID.IDType.GenericMenuLevel8, ManualButton.ButtonAction.LoadGumballs, "Gumballs", false, 0.3f, ManualButton.ButtonAction.LoadWine, ManualButton.ButtonAction.Ming, ManualButton.ButtonAction.Elimination, false);
    	CreateButton(-4.6f, ObjectID.IDType.GenericMenuLevel8, ManualButton.ButtonAction.Ming, "Ming", false, 0.3f, ManualButton.ButtonAction.LoadGumballs, ManualButton.ButtonAction.Back3, ManualButton.ButtonAction.Elimination, false);
    	CreateButton(-12.6f, ObjectID.IDType.GenericMenuLevel8, ManualButton.ButtonAction.Back3, "Back", false, 0.4f, ManualButton.ButtonAction.Ming, ManualButton.ButtonAction.LoadMason, ManualButton.ButtonAction.SimpleBowl, false);

        // These calls run only after every button exists. The MenuSlide effect is played with the
        // argument 0.75.
        GameState.Instance.ShowTipsAndTricks();

        AudioManager.Instance.PlayAmbientMusic();
        AudioManager.Instance.PlaySoundEffect(AudioManager.AudioID.MenuSlide, 0.75f);
    }

	void Update()
    {
	    // GetKeyUp fires once, on the frame the key is released. Application.Quit has no effect in
	    // the Unity editor.
	    if (Input.GetKeyUp(KeyCode.Escape))
		{
            Application.Quit();
        }
    }
}
