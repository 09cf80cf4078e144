using UnityEngine;

public class UpdateScoreWin : MonoBehaviour 
{
    public bool best = false;
    public bool average = false;
    
    private Localize.SupportedLanguages currentLanguage;
    
    ///////////////////////////////////////////////////////////////////////////
	void Start () 
    {
        FormatString();
	}
	
    ///////////////////////////////////////////////////////////////////////
    private void FormatString()
    {
        TextMesh textTransform;
        textTransform = GetComponent(typeof(TextMesh)) as TextMesh;

        if (!textTransform) { return; }

        if(average)
        {
            float avg = GameState.Instance.ComputeAverageScore(Application.loadedLevelName, 
                                                               GameState.Instance.GetPlayMode(),
                                                               GameState.Instance.GetDifficulty());
               
            if(GameState.Instance.TrackScore)
            {
                textTransform.text = Localize.Instance.GetLanguageDB().GetStringValue("Average") + ": " + Utils.FormatScore((int)avg);
            }
            else
            {
                textTransform.text = Localize.Instance.GetLanguageDB().GetStringValue("Average") + ": " + Utils.FormatTime(avg);
            }

            return;
        }
        
        // Time
        if(GameState.Instance.GetPlayMode() != GameState.GamePlayMode.Timed)
        {
            float gameTime = GameState.Instance.GetCurrentGameTime();
            
            if(gameTime < GameState.Instance.GetBestTime())
            {
                GameState.Instance.SetBestTime(gameTime);
            }
            
            if(best)
            {
                gameTime = GameState.Instance.GetBestTime();
            }
            
            if(GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Race)
            {
                gameTime = GameState.Instance.GetGameTime() - gameTime;
            }
  
            if(GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Race)
            {
                if(best)
                {
                    textTransform.text = Localize.Instance.GetLanguageDB().GetStringValue("BestTimeRace");
                }
                else
                {
                    textTransform.text = Localize.Instance.GetLanguageDB().GetStringValue("GameTimeRace");
                }
            }
            else
            {
                if(best)
                {
                    textTransform.text = Localize.Instance.GetLanguageDB().GetStringValue("BestTime");
                }
                else
                {
                    textTransform.text = Localize.Instance.GetLanguageDB().GetStringValue("GameTime");
                }
            }
            
            textTransform.text = textTransform.text + " " + Utils.FormatTime(gameTime);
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
                textTransform.text = Localize.Instance.GetLanguageDB().GetStringValue("BestScore");
            }
            else
            {
                textTransform.text = Localize.Instance.GetLanguageDB().GetStringValue("Score");
            }
            
            textTransform.text = textTransform.text + ": " + Utils.FormatScore(gameScore);
        }
        
        Localize.Instance.LocalizeFonts(gameObject);
    }
    
    ///////////////////////////////////////////////////////////////////////
    void Update()
    {
        bool forceUpdate = false;
        if(GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Race)
        {
            forceUpdate = true;
        }
        
        if(Localize.Instance.GetCurrentLanguage() != currentLanguage || forceUpdate)
        {
            FormatString();
            
            currentLanguage = Localize.Instance.GetCurrentLanguage();
        }
    }
}
