/*
 * Drives one leaderboard panel. On Start it refreshes only the LeaderboardFormat entries whose
 * grandparent is this object, passing this panel's mode and game time, and it sets a localized
 * title. ShowVisible puts the panel at the origin when it matches the requested mode, and for
 * Timed also the requested time. Otherwise it parks the panel 100 units up, keeping its z in both
 * cases.
 */
using UnityEngine;

public class Leaderboards : MonoBehaviour
{
	public GameState.GamePlayMode mode;
    public TextMesh title;
	public int gameTime = 3;
	
	// Use this for initialization
	void Start ()
    {
        // The search returns entries from every panel in the scene, which is why each entry's
        // grandparent is checked below.
        LeaderboardFormat[] formats = (LeaderboardFormat[]) FindObjectsOfType(typeof(LeaderboardFormat));

		foreach(LeaderboardFormat lf in formats)
		{
			// do not update the texts for false leaderboards
            if (lf.gameObject.transform.parent.parent == gameObject.transform)
				lf.UpdateValues(mode, gameTime);
		}

        if (title)
        {
            switch (mode)
            {
                case GameState.GamePlayMode.Elimination:
                    title.text = Localize.GetString("Elimination");
                    break;

                case GameState.GamePlayMode.Race:
                    title.text = Localize.GetString("Race");
                    break;

                case GameState.GamePlayMode.Timed:
					title.text = Localize.GetString("Timed");				
						// A gameTime other than 3, 5, 10, 15 or 20 leaves the title with the mode
						// name only.
						switch(gameTime)
						{
						case 3:
							title.text += " : " + Localize.GetString("3minutes");
							break;
						case 5:
							title.text += " : " + Localize.GetString("5minutes");
							break;
						case 10:
							title.text += " : " + Localize.GetString("10minutes");
							break;
						case 15:
							title.text += " : " + Localize.GetString("15minutes");
							break;
						case 20:
							title.text += " : " + Localize.GetString("20minutes");
							break;
						}
                    break;
            }
        }
	}

	public void ShowVisible(GameState.GamePlayMode showMode, int time)
	{
		Vector3 pos = Vector3.zero;
		// For example, a Timed panel with gameTime 5 asked for (Timed, 3) is moved away, while a
		// Race panel ignores the time argument.
		if((mode == GameState.GamePlayMode.Timed && time != gameTime) || showMode != mode)
			pos = Vector3.up * 100;
		
		pos.z = gameObject.transform.position.z;
		gameObject.transform.position = pos;		
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
}
