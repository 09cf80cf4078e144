using UnityEngine;

public class DarkScreenObject : MonoBehaviour 
{	
	// methods /////////////////////////////////////
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (DarkScreenManager.Instance == null) 
        {
            return;
        }
        Vector3 pos = gameObject.transform.position;
        // Requests the dark screen 0.1 further along z than this object. Update runs before the
        // manager's LateUpdate, so the request is used in the same frame.
        DarkScreenManager.Instance.DarkScreenDepth = pos.z + 0.1f;
	}
	
}
