/*
 * Shows a full-screen dimming quad only while something asks for it. Callers such as
 * DarkScreenObject set DarkScreenDepth during Update. LateUpdate runs after all Updates and either
 * fades the quad in at the smallest requested z or fades it out. Requests last one frame.
 */
using UnityEngine;

public class DarkScreenManager : MonoBehaviour
{
    bool setThisFrame = false;
    static DarkScreenManager s_mgr;

    float zMax = float.MaxValue;

    public float fadeRate = 0.1f;
    public Color startColor = Color.black;
	
	// accessors /////////////////////////////////////
	
	public static DarkScreenManager Instance
	{
		get { return s_mgr; }
	}

    public float DarkScreenDepth
    {
        get { return zMax; }
        set 
        { 
            setThisFrame = true;
            // Several requests in one frame keep the smallest z.
            zMax = Mathf.Min(zMax, value); 
        }
    }

	// methods /////////////////////////////////////
	
	// Use this for initialization
	void Start () 
	{
		DontDestroyOnLoad(gameObject);
		s_mgr = this;
		LateUpdate();

	}

    // Called once per frame after all updates
    void LateUpdate () 
	{

		Color c = renderer.sharedMaterial.color;

		if (setThisFrame)
		{
			// With fadeRate 0.1 and startColor.a 1, full dimming takes ten frames.
			c.a = Mathf.Clamp(c.a + fadeRate, 0, startColor.a);
			if (Time.timeSinceLevelLoad < 0.1f) 
			{
				c.a = startColor.a;	// force no fade in on the first frame
			}
			renderer.sharedMaterial.color = c;
			renderer.enabled = true;

			Vector3 pos = gameObject.transform.position;
			pos.z = zMax;
			gameObject.transform.position = pos;
	
			// Clear the request so it must be renewed next frame.
			setThisFrame = false;
            zMax = float.MaxValue;
		}
		else
		{
			// Once fully faded, the quad is hidden and parked at the GUI manager or main camera
			// position.
			if (c.a <= 0)
			{
				renderer.enabled = false;
				if (GuiManager.Instance != null)
				{
					gameObject.transform.position = GuiManager.Instance.gameObject.transform.position;
				} 
			else
				{
					gameObject.transform.position = Camera.mainCamera.transform.position;
				}
			}
			c.a = Mathf.Clamp01(c.a - fadeRate);
			renderer.sharedMaterial.color = c;
		}

	} // end LateUpdate();
}
