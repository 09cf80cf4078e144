/*
 * Runs a timed notification window. SetNotification fills up to three text objects, through
 * LocalizeText when present or TextMesh directly. SetWaitingNotification shows an animated "Please
 * Wait" line. Update measures elapsed time as timeSinceLevelLoad divided by timeScale and counts
 * down timeRemaining. Once seconds pass, it closes the window, or for a wait window shows a
 * StoreError message for 5 seconds. CloseWindow destroys the object and tells GameState the
 * notification is closed.
 */
using UnityEngine;

public class NotifyWindow : MonoBehaviour {

	public GameObject textObj1;
	public GameObject textObj2;
	public GameObject textObj3;
	
	float startTime;
	/// <summary>
	/// A default of 1000 keeps the window open until a Set method gives a real duration.
	/// </summary>
	float seconds = 1000;
	public float timeRemaining;
	
	bool waitWindow;
	float nextTick;
	int fullLength;
	
	
	public void CloseWindow()
	{
		Object.Destroy(this.gameObject);
		GameState.Instance.CloseNotificationWindow();
		Utils.InvalidateAllDirtyRects();
		Utils.InvalidateBackgroundLayer();
	}
	
	public void SetWaitingNotification(float time)
	{
		waitWindow = true;
		// Dividing by timeScale turns scaled level time back toward real time: 10 seconds at
		// timeScale 0.5 counts as 20.
		startTime = Time.timeSinceLevelLoad/Time.timeScale;
	
		seconds = time;
		
		// mesh1 is reassigned from textObj2 in the second block, so the dot setup below works on
		// the second line when textObj2 is set.
		TextMesh mesh1 = null;
		if(textObj1 != null)
		{
			LocalizeText localText = textObj1.GetComponent(typeof(LocalizeText)) as LocalizeText;
			mesh1 = textObj1.GetComponent(typeof(TextMesh)) as TextMesh;
			
			if(localText)
				localText.SetTextID("", "Notify");
			else if(mesh1)
				mesh1.text = "";
		}
		if(textObj2 != null)
		{
			LocalizeText localText = textObj2.GetComponent(typeof(LocalizeText)) as LocalizeText;
			mesh1 = textObj2.GetComponent(typeof(TextMesh)) as TextMesh;
			
			if(localText)
				localText.SetTextID("PleaseWait", "Notify");
			else if(mesh1)
				mesh1.text = "Please Wait...";
		}
		if(textObj3 != null)
		{
			LocalizeText localText = textObj3.GetComponent(typeof(LocalizeText)) as LocalizeText;
			TextMesh mesh3 = textObj3.GetComponent(typeof(TextMesh)) as TextMesh;
			
			if(localText)
				localText.SetTextID("", "Notify");
			else if(mesh3)
				mesh3.text = "";
		}
		
		if(mesh1 != null)
		{
			// Stores the length with dots, 14 for "Please Wait...". The dots are then stripped so
			// Update can add one per second until that length is reached again.
			fullLength = mesh1.text.Length;
			mesh1.text = mesh1.text.Replace("...", "");
			nextTick = Time.time + 1;
		}
	}
		
	public void SetNotification(string text1, string text2, string text3, float time)
	{
		waitWindow = false;
		startTime = Time.timeSinceLevelLoad/Time.timeScale;
	
		seconds = time;
		
		LocalizeText localText = textObj1.GetComponent(typeof(LocalizeText)) as LocalizeText;
		if(localText)
		{
			localText.SetTextID(text1, "Notify");
		}
		else
		{
			TextMesh mesh1 = textObj1.GetComponent(typeof(TextMesh)) as TextMesh;
			if(mesh1)
				mesh1.text = text1;
		}
		
		localText = textObj2.GetComponent(typeof(LocalizeText)) as LocalizeText;
		if(localText)
		{
			localText.SetTextID(text2, "Notify");
		}
		else
		{
			TextMesh mesh2 = textObj2.GetComponent(typeof(TextMesh)) as TextMesh;
			if(mesh2)
				mesh2.text = text2;
		}
		
		if(textObj3)
		{
			localText = textObj3.GetComponent(typeof(LocalizeText)) as LocalizeText;
			if(localText)
			{
				localText.SetTextID(text3, "Notify");
			}
			else
			{
				TextMesh mesh3 = textObj3.GetComponent(typeof(TextMesh)) as TextMesh;
				if(mesh3)
					mesh3.text = text3;
			}
		}
	}
	
	void Update () {
		
		// Once per second, adds a dot, or strips all dots when the text is back at fullLength. The
		// line cycles from no dots up to three.
		if(waitWindow && Time.time > nextTick)
		{
			TextMesh mesh2 = textObj2.GetComponent(typeof(TextMesh)) as TextMesh;
			
			if(mesh2.text.Length == fullLength)
				mesh2.text = mesh2.text.Replace("...", "");
			else
				mesh2.text = mesh2.text + ".";
			nextTick = Time.time + 1;
		}
		
		if(Time.timeSinceLevelLoad/Time.timeScale - startTime > seconds )
		{
			// A timed-out wait window becomes a plain notification. SetNotification clears
			// waitWindow and resets startTime, so the next expiry, 5 seconds later, closes the
			// window.
			if(waitWindow)
				SetNotification("", 
				"StoreError",
				"",
				5);
			else
				CloseWindow();
				
			
		}
		else
			timeRemaining = seconds - (Time.timeSinceLevelLoad/Time.timeScale - startTime);
	}
}
