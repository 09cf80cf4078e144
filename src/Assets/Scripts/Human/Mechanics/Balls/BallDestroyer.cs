/*
 * Destroys whatever hits this collider. A ball (an object with BallUpdater) is destroyed and a
 * score text is spawned at (0, Y, 0). While a game is running, the ball also costs 10 points and
 * is recorded as a dumped ball.
 */
using UnityEngine;

public class BallDestroyer : MonoBehaviour {

	public GameObject scoreDropText;
	public float Y = 5.0f;
	
	
	void OnCollisionEnter (Collision info)
	{
		BallUpdater as_ball = (BallUpdater) info.gameObject.GetComponent(typeof(BallUpdater));
		if (as_ball) {
			as_ball.DestroyBall();	
		
			// Do not add for stationary games
			if (DropController.Instance.IsGameRunning) {
				// -10
				GameState.Instance.AddScore(-10);
			}
			
			// The text is spawned even when no game is running, but its score is only set while
			// one runs.
			GameObject gonScoreText = (GameObject) Instantiate(scoreDropText, new Vector3(0,Y,0), Quaternion.identity);
			if (gonScoreText) {
				ScoreChing as_scoreChing = (ScoreChing) gonScoreText.GetComponent(typeof(ScoreChing));
				// Don't add it up for stationary games
				if (as_scoreChing && DropController.Instance.IsGameRunning) {
					// Normal and Race modes call SetScore(10, 1, true); every other mode calls
					// SetScore(-10, 1, false).
					if ((scoreDropText) && (GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Normal) ||
						((scoreDropText) && (GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Race))) {
						as_scoreChing.SetScore(10, 1, true);
					}
					else
					{
						as_scoreChing.SetScore(-10, 1, false);
					}
				}
			}
			
			// Never add it up for stationary games
			if (DropController.Instance.IsGameRunning) {
				// Record a ball dump
				GameState.Instance.RecordDumpBall();
			}
			
		} else {
			// Objects that are not balls are removed without any score change.
			GameObject.DestroyObject (info.gameObject);
		}
	}
}
