/*
 * Drives a TextMesh line from a Timer that it resets and restarts each time the line is rewritten.
 */
using UnityEngine;

public class UpdateMusic : MonoBehaviour
{
	public Timer timer;
	
	// Use this for initialization
	void Start ()
	{
		timer = GetComponent(typeof(Timer)) as Timer;
		timer.Reset();
		timer.StartTimer();
		timer.SetState(Timer.States.ShowTitle);	
		
		TextMesh textMesh = GetComponent(typeof(TextMesh)) as TextMesh;
		if(!textMesh)
		{
			return;
		}
		
		textMesh.text = string.Empty;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(!timer) return;
		
		TextMesh textMesh = GetComponent(typeof(TextMesh)) as TextMesh;
		if(!textMesh)
		{
			return;
		}
		
		string title = string.Empty;
		
		
		if(title.Length > 22)
		{
			// Longer titles become 20 characters plus "...", 23 in all.
			title = title.Remove(20);
			title = title + "...";
		}
		
		if(title.Length > 0)
		{
			Vector3 vPos = transform.position;
			Utils.AddDirtyRect(vPos.x-.5f, vPos.y - 1.0f, 25, 1.0f);
		}
	
		// The text is left alone for the first 10 seconds while unchanged. After that it is
		// rewritten, restyled and the timer restarted.
		if(timer.StandardTime() < 10f && textMesh.text == title) return;
		
		textMesh.text = title;
		
		if(Localize.GetFont() != null)
		{
			textMesh.font = Localize.GetFont();
		}
		if(Localize.GetMaterial() != null)
		{
			renderer.material = Localize.GetMaterial();
		}
		timer.Reset();
		timer.StartTimer();
	}
}
