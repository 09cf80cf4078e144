/*
 * Sets the end-of-game title on a TextMesh to a win or loss message. Elimination mode always
 * counts as a win and Race mode decides by time and early termination; every other mode shows the
 * TimesUp text. Update reruns Start whenever the language changes so the title is rebuilt in the
 * new language.
 */
using UnityEngine;

public class UpdateWinTitle : MonoBehaviour 
{
    /// <summary>
    /// Starts at the enum default, so the first Update reruns Start if the active language differs
    /// from that default.
    /// </summary>
    private Localize.SupportedLanguages currentLanguage;
    
	// Use this for initialization
	void Start () 
    {
        TextMesh text = GetComponent(typeof(TextMesh)) as TextMesh;
        if(!text)
        {
            return;
        }
        
        bool win = GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Elimination;
        Debug.Log(GameState.Instance.GetGameTime() + " " + GameState.Instance.GetCurrentGameTime() + " " + GameState.Instance.TerminateGameEarly() + " " + GameState.Instance.TerminateGameEarly() + " " + GameState.Instance.GetCheatWinLoss());
        if(GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Race)
        {
            // && binds tighter than ||. A Race is won when the game ended before the allotted time
            // without early termination (120 allotted, 100 used), or when it was terminated early
            // without the cheat-loss flag.
            win = GameState.Instance.GetGameTime() > GameState.Instance.GetCurrentGameTime() && !GameState.Instance.TerminateGameEarly() ||
                  GameState.Instance.TerminateGameEarly() && !GameState.Instance.GetCheatWinLoss();
            
            Debug.Log("WIN: " + win);
        }
        
        if(win)
        {
            text.text = Localize.Instance.GetLanguageDB().GetStringValue("Congrats");
            Localize.Instance.LocalizeTransforms(gameObject, "Congrats", "Win");
        }
        else
        {
            text.text = Localize.Instance.GetLanguageDB().GetStringValue("TimesUp");
            Localize.Instance.LocalizeTransforms(gameObject, "TimesUp", "Win");
           
        }
        
        Localize.Instance.LocalizeFonts(gameObject);
	}
	
	// Update is called once per frame
	void Update () 
    {
        if(currentLanguage != Localize.Instance.GetCurrentLanguage())
        {
            currentLanguage = Localize.Instance.GetCurrentLanguage();
            // Rerunning Start rebuilds the title, its transforms and fonts in the current
            // language.
            Start();
        }
	}
}
