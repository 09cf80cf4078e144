/*
 * Floating score popup that picks a match sound from score times multiplier. Each frame it rises,
 * fades and rewrites its text, and it destroys itself once alpha drops below 0.1. The text shows
 * the score, with an "x" and the multiplier when it is not 1, while GameState tracks score. Timed
 * popups show a signed time instead.
 */
using UnityEngine;

public class ScoreChing : MonoBehaviour {

	int score = 0;
	public TextMesh shadow;
	
	bool time = false;
	
	int multiplier = 1;

	float alpha = 1;
	public float raiseRate = 1;
	public float fadeRate = 1;

	public void SetScore(int newScore, int mult, bool timed)
	{
		score = newScore;
		multiplier = mult;
		// Thresholds use the product: 30 points at 2x is 60 and plays Match4, while 40 at 3x is
		// 120 and plays Match5. Zero, negative or timed scores play the negative sound instead.
		if(newScore > 0 && !timed)
		{
			if(newScore * mult >= 120)
				AudioManager.Instance.PlaySoundEffect(AudioManager.AudioID.Match5, 1);
			else if(newScore * mult >= 60)
				AudioManager.Instance.PlaySoundEffect(AudioManager.AudioID.Match4, 1);
			else
				AudioManager.Instance.PlaySoundEffect(AudioManager.AudioID.Match3, 1);
		}
		else
			GameState.Instance.PlayNegativeAudio();
		time = timed;
	}
	
	void Update()
	{
		if(renderer.material.color.a < .1f)
		{
			Object.DestroyObject(this.gameObject);
			return;
		}
		
		Vector3 pos = transform.position;
		Utils.AddDirtyRect(pos.x - 6.0f, pos.y - 1.5f, 12.0f, 3.0f);
		
		pos.y += Time.deltaTime * raiseRate;
		alpha -= Time.deltaTime * fadeRate;
		
		Color color = renderer.material.color;
		color.a = alpha;
		
		transform.position = pos;
		renderer.material.color = color;
		TextMesh mesh = GetComponent(typeof(TextMesh)) as TextMesh;
		// Text is rebuilt every frame, so a change to TrackScore or play mode shows while the
		// popup is alive.
		if(GameState.Instance.TrackScore && !time)
		{
			if(multiplier == 1)
				mesh.text = score.ToString();
			else
				mesh.text = score.ToString()+"x"+multiplier.ToString();
		}
		else
		{
			// Untimed popups stay blank when score tracking is off. Timed ones get a "-" prefix in
			// Race mode and "+" otherwise.
			if(!time)
				mesh.text = "";
			else if(GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Race)
				mesh.text = "-" + Utils.FormatTime(score);
			else
				mesh.text = "+" + Utils.FormatTime(score);
		}
		if(shadow)
		{
			shadow.text = mesh.text;
			color = shadow.renderer.material.color;
			color.a = alpha;
			shadow.renderer.material.color = color;
		}
		
	}
}
