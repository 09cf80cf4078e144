/*
 * Fills a TextMesh on the end-of-game screen with one localized line: an average result, a time,
 * or a score, chosen by the best and average flags and by the GameState play mode. FormatString
 * reads everything from the GameState and Localize singletons. Start calls it once, and Update
 * calls it again whenever the language changes, or on every frame in Race mode. FormatString also
 * writes a lower best time back into GameState. When both the time and the score sections apply,
 * the score text replaces the time text.
 */
using UnityEngine;

public class UpdateScoreWin : MonoBehaviour 
{
    public bool best = false;
    public bool average = false;
    
    /// <summary>
    /// Starts at the enum's default value, so the first Update reformats if the active language
    /// differs from that default.
    /// </summary>
    private Localize.SupportedLanguages currentLanguage;
    
    ///////////////////////////////////////////////////////////////////////////
	void Start () 
    {
        FormatString();
	}
	
    ///////////////////////////////////////////////////////////////////////
    private void FormatString()
    {
        TextMesh textMesh;
        textMesh = GetComponent(typeof(TextMesh)) as TextMesh;

        // Without a TextMesh nothing is written and fonts are not localized.
        if (!textMesh) { return; }

        // The average branch returns early, so the time and score sections and LocalizeFonts are
        // skipped for an average label.
        if(average)
        {
            float avg = GameState.Instance.ComputeAverageScore(Application.loadedLevelName, 
                                                               GameState.Instance.GetPlayMode(),
                                                               GameState.Instance.GetDifficulty());
               
            // TrackScore picks the unit: the average is truncated to an int score (1234.7 shows as
            // 1234) or otherwise formatted as a time.
            if(GameState.Instance.TrackScore)
            {
                textMesh.text = Localize.Instance.GetLanguageDB().GetStringValue("Average") + ": " + Utils.FormatScore((int)avg);
            }
            else
            {
                textMesh.text = Localize.Instance.GetLanguageDB().GetStringValue("Average") + ": " + Utils.FormatTime(avg);
            }

            return;
        }
        
        // Time
        if(GameState.Instance.GetPlayMode() != GameState.GamePlayMode.Timed)
        {
            float gameTime = GameState.Instance.GetCurrentGameTime();
            
            // A lower time counts as better. This check runs on every FormatString call, including
            // each frame in Race mode.
            if(gameTime < GameState.Instance.GetBestTime())
            {
                GameState.Instance.SetBestTime(gameTime);
            }
            
            if(best)
            {
                gameTime = GameState.Instance.GetBestTime();
            }
            
            // In Race mode the time shown is what remains of the allotted time: a game time of 120
            // with 45 elapsed shows 75.
            if(GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Race)
            {
                gameTime = GameState.Instance.GetGameTime() - gameTime;
            }
  
            if(GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Race)
            {
                if(best)
                {
                    textMesh.text = Localize.Instance.GetLanguageDB().GetStringValue("BestTimeRace");
                }
                else
                {
                    textMesh.text = Localize.Instance.GetLanguageDB().GetStringValue("GameTimeRace");
                }
            }
            else
            {
                if(best)
                {
                    textMesh.text = Localize.Instance.GetLanguageDB().GetStringValue("BestTime");
                }
                else
                {
                    textMesh.text = Localize.Instance.GetLanguageDB().GetStringValue("GameTime");
                }
            }
            
            // Appends the formatted time after the label that the branches above just assigned.
            textMesh.text = textMesh.text + " " + Utils.FormatTime(gameTime);
        }
        
        // Score
        if(GameState.Instance.TrackScore)
        {
            int gameScore = GameState.Instance.GetScore();
        
            if(best)
            {
                gameScore = GameState.Instance.GetBestScore();
            }
            
            if(best)
            {
                // Assigning here rather than appending discards any time text set above when the
                // score is tracked.
                textMesh.text = Localize.Instance.GetLanguageDB().GetStringValue("BestScore");
            }
            else
            {
                textMesh.text = Localize.Instance.GetLanguageDB().GetStringValue("Score");
            }
            
            textMesh.text = textMesh.text + ": " + Utils.FormatScore(gameScore);
        }
        
        Localize.Instance.LocalizeFonts(gameObject);
    }
    
    ///////////////////////////////////////////////////////////////////////
    void Update()
    {
        bool forceUpdate = false;
        // Race mode reformats every frame because its displayed time depends on the running game
        // time.
        if(GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Race)
        {
            forceUpdate = true;
        }
        
        if(Localize.Instance.GetCurrentLanguage() != currentLanguage || forceUpdate)
        {
            FormatString();
            
            // Stored after formatting, so the next frame skips the work unless the language
            // changes again.
            currentLanguage = Localize.Instance.GetCurrentLanguage();
        }
    }
}
