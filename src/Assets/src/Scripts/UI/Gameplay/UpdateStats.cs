/*
 * Cycles a TextMesh through pages of match statistics, driven by a Timer component whose state
 * selects the page. Start finds or adds the Timer, puts it in State1, starts it, and draws the
 * first page. Update redraws on the first frame. After that, every 3 seconds of timer time it
 * resets the timer, advances State1 to State2 to State3 and back, skipping State3 when few entries
 * exist, and calls SetStat. The stage field selects which line of the page this object shows, so
 * objects with stages 0 to 2 together make up one page.
 */
using UnityEngine;

public class UpdateStats : MonoBehaviour 
{    
    /// <summary>
    /// In State1, 0 to 2 pick a summary line. In the list states it is the position among the
    /// non-empty list entries.
    /// </summary>
    public int stage = 0;        // Specifies what fields we are to look for.

    private Timer timer;
    /// <summary>
    /// Makes Update redraw once, right after Start, before the 3-second paging begins.
    /// </summary>
    private bool firstFrame = true;
    
	// Use this for initialization
	void Start () 
    {
        timer = GetComponent(typeof(Timer)) as Timer;
        if(!timer)
        {
            // Adds a Timer when the object has none, so the paging works without manual setup.
            timer = gameObject.AddComponent(typeof(Timer)) as Timer;
        }

        if(!timer)
        {
            Debug.LogError("Unable to get access to the timer. " + gameObject.name);
            return;
        }

        timer.SetState(Timer.States.State1);
        timer.StartTimer();
        
        SetStat();
	}
    
    ///////////////////////////////////////////////////////////////////////
    void SetStat()
    {
        TextMesh textMesh = GetComponent(typeof(TextMesh)) as TextMesh;
        Database db = Localize.Instance.GetLanguageDB();
        
        if(!timer)
        {
            Debug.LogError("Timer couldn't be found on " + gameObject.name);
            return;
        }
        
        // Display data
        if(timer.GetState() == Timer.States.State1)
        {
            // Any stage other than 0, 1 or 2 leaves the text unchanged in State1.
            switch(stage)
            {
                case 0:
                    textMesh.text = db.GetStringValue("Dropped") + " " + GameState.Instance.GetNumDroppedBalls();
                    break;
                    
                case 1:
                    // Share of dropped balls that were first matches, as a whole percent: 7 of 20
                    // gives 35. The clamps below keep the result between 0 and 100.
                    int percent = (int)((float)GameState.Instance.GetNumFirstMatches()/(float)GameState.Instance.GetNumDroppedBalls()*100.0f);
                    if(percent < 0)
                    {
                        percent = 0;
                    }
                    
                    if(percent > 100)
                    {
                        percent = 100;
                    }
                
                    textMesh.text = db.GetStringValue("Percent") + " " + percent + db.GetStringValue("PercentSymbol");
                    break;
                    
                case 2:
                    textMesh.text = db.GetStringValue("Dumped") + " " + GameState.Instance.GetNumDumps();
                    break;
            }
        }
        
        // Display Stat Lists
        if(timer.GetState() == Timer.States.State2 || timer.GetState() == Timer.States.State3)
        {
            int maxStats = GameState.Instance.GetMaxMatches();
            
            // State3 adds 3, so objects with stages 0 to 2 show list entries 3 to 5 after State2
            // showed entries 0 to 2.
            int statIndex = stage;
            if(timer.GetState() == Timer.States.State3)
            {
                statIndex += 3;
            }
            
            // Cleared so an object whose slot has no entry shows nothing.
            textMesh.text = string.Empty; 
            
            // Match stats
            for(int i =0; i <= maxStats; i++)
            {
                int value = GameState.Instance.GetRecordedMatches(i + 3);
                if(value <= 0)
                {
                    continue;
                }
            
                if(statIndex == 0)
                {
                    // Uses a dedicated MatchN string, or its plural MatchNs when the count is
                    // above 1. Otherwise it falls back to the generic "Match N: value" form.
                    if(db.HasString("Match" + (i+3)))
                    {
                        if(value > 1)
                        {
                            textMesh.text = db.GetStringValue("Match" + (i+3) + "s") + ": " + value;
                        }
                        else
                        {
                            textMesh.text = db.GetStringValue("Match" + (i+3)) + ": " + value;
                        }
                    }
                    else
                    {
                        textMesh.text = db.GetStringValue("Match") + " " + (i+3) + ": " + value;
                    }
                    
                    // Returning here skips LocalizeFonts for match lines.
                    return;
                }
      
                statIndex -= 1;
            }
                        
            // Cascades
            if(statIndex == 0)
            {
                textMesh.text = db.GetStringValue("Cascades") + " " + GameState.Instance.GetNumCascades();
            }

        }

        Localize.Instance.LocalizeFonts(gameObject);
    }
    
	// Update is called once per frame  
	void Update () 
    {
        // Redraws once on the first frame, after Start has run.
        if(firstFrame)
        {
            SetStat();
        }

        firstFrame = false;

        // Each page stays up for 3 seconds of timer time.
        if(timer.StandardTime() < 3.0f)
        {
            return;
        }
        
        // Handle state switching.
        int numLists = 1;
        for(int i =0; i <= GameState.Instance.GetMaxMatches(); i++)
        {
            if(GameState.Instance.GetRecordedMatches(i + 3) > 0)
            {
                numLists += 1;
            }
        }
        
        // Restarts the 3-second count for the next page.
        timer.Reset();
        timer.StartTimer();
        
        switch(timer.GetState())
        {
            case Timer.States.State1:
                // numLists is at least 1, so State1 always moves on to State2.
                if(numLists > 0)
                {
                    timer.SetState(Timer.States.State2);
                }
                break;
                
            case Timer.States.State2:
                // State2 holds entries 0 to 2, so State3 is needed only when there are more than 3
                // entries.
                if(numLists > 3)
                {
                    timer.SetState(Timer.States.State3);
                }
                else
                {
                    timer.SetState(Timer.States.State1);
                }
                break;
                
            case Timer.States.State3:
                timer.SetState(Timer.States.State1);
                break;
        }
        
        SetStat();
	}
}
