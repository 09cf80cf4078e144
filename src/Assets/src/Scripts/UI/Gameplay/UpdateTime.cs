/*
 * Shows a "Time" or "Best Time" label with a clock on a TextMesh. Start chooses the direction:
 * Timed and Race modes count down from GetGameTime, and other modes count up. Start also hides the
 * best-time object outside Elimination mode. Update registers a dirty rect every frame but
 * rewrites the text only when the whole-second game time has moved by at least one second.
 */
using UnityEngine;

public class UpdateTime : MonoBehaviour 
{
    public bool bestTime = false;   // is this the "Best Time" text object?    
    public bool countUpTimer = true;    // or down?

    /// <summary>
    /// Used as the countdown length only when counting down outside Timed and Race modes, such as
    /// when countUpTimer is turned off on the object.
    /// </summary>
    private float duration = 3600.0f; // 60min 
    /// <summary>
    /// Set far from the early game times so that the first Update passes the one-second check and
    /// writes the text.
    /// </summary>
    private float lastTime = -10.0f;
    
	// Use this for initialization
	void Start () 
    {
        if(GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Timed || GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Race)
        {
            countUpTimer = false;
            duration = GameState.Instance.GetGameTime();
        }
    
        if(bestTime)
        {
            gameObject.active = GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Elimination;
        }
        
        Localize.Instance.LocalizeTransforms(gameObject, bestTime ? "BestTime" : "Time", "InGame");
	}
	
	// Update is called once per frame
	void Update () 
    { 
        TextMesh textMesh = GetComponent(typeof(TextMesh)) as TextMesh;
        if(textMesh)
        {
            // Truncated to whole seconds, so the check below lets the text change about once per
            // second.
            float elapsedTime = (int)GameState.Instance.GetCurrentGameTime();
            
            Vector3 currentPos = gameObject.transform.position;
            // Marked dirty every frame, before the early return, over a 16 by 3 area around the
            // object.
            Utils.AddDirtyRect(currentPos.x - 2.0f, currentPos.y - 1.5f, 16.0f, 3.0f);
            
            if(Mathf.Abs(elapsedTime - lastTime) < 1.0f)
            {
                return;
            }
            
            lastTime = elapsedTime;
            
            if(!countUpTimer)
            {
                // For example, a duration of 90 with 30 seconds elapsed shows 30 seconds; the
                // value is held at 0 after that.
                elapsedTime = duration - elapsedTime;
                if(elapsedTime <= 0)
                {
                    elapsedTime = 0.0f;
                }
            }
            
            if(bestTime)
            {
                // The best-time label ignores the clock value and shows the stored best time.
                elapsedTime = GameState.Instance.GetBestTime();
            }
            
            string text = Localize.GetString("Time");
            if(bestTime)
            {
                text = Localize.GetString("BestTime");
            }          
            
            text = text + " "; 
            
            // A best time of zero shows "--:--".
            if(bestTime && elapsedTime == 0.0f)
            {
                text = text + "--:--";
            }
            else
            {
                text = text + Utils.FormatTime(elapsedTime);
            }
                  
            Localize.Instance.LocalizeFonts(gameObject); 
            textMesh.text = text;
        }
	}
}
