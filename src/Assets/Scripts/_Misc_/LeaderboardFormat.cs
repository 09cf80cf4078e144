/*
 * Shows one leaderboard entry's stored best result for its level and difficulty. UpdateValues
 * builds a PlayerPrefs key through Utils.GetKeyValue. By mode, it shows a best time (Elimination,
 * with any average appended) or a best score (Race, Timed), or a dash placeholder when nothing
 * positive is stored.
 */
using UnityEngine;

public class LeaderboardFormat : MonoBehaviour {

    public string levelName;
    public GameState.PlayDifficulty difficulty;

    public TextMesh val;
    public TextMesh name;
	
	// Use this for initialization
	void Start ()
    {
        // This affects only a TextMesh on this object itself, if there is one.
        TextMesh m = GetComponent(typeof(TextMesh)) as TextMesh;
        if (m)
            m.characterSize = 0.3f;
	}

    public void UpdateValues(GameState.GamePlayMode mode, int gameTime)
    {
		
		switch(mode)
		{
			case GameState.GamePlayMode.Elimination:
			{		
				float time = PlayerPrefs.GetFloat(Utils.GetKeyValue("BestTime", levelName, mode, difficulty, false, gameTime), 0.0f);
				float avgTime = GameState.Instance.ComputeAverageScore(levelName, mode, difficulty);
				
				// A stored time of 0, which is also the default for a missing key, counts as no
				// record.
				if (val && time > 0)
				{
					val.text = Utils.FormatTime(time);			
					// A nonzero average is appended with a trailing asterisk, as "best/avg*".
					if(avgTime != 0.0f)
						val.text += "/" + Utils.FormatTime(avgTime) + "*";
				}
				else
				{
					val.text = "-- : --";
				}
			}
				break;
			
			case GameState.GamePlayMode.Race:
			{
				int score = PlayerPrefs.GetInt(Utils.GetKeyValue("BestScore", levelName, mode, difficulty, false, gameTime), 0);			
				// A score of 0 or a missing key shows the placeholder.
				if (val && score > 0)
				{
					val.text = Utils.FormatScore(score);			
				}
				else
				{
					val.text = "-----";
				}				
			}
				break;
				
			case GameState.GamePlayMode.Timed:
			{
				int score = PlayerPrefs.GetInt(Utils.GetKeyValue("BestScore", levelName, mode, difficulty, true, gameTime), 0);			
				if (val && score > 0)
				{
					val.text = Utils.FormatScore(score);			
				}
				else
				{
					val.text = "-----";
				}				
			}			
				break;	
		}
    }

}
