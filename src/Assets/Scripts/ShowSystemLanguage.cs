using UnityEngine;

/// <summary>
/// We don't yet have a list of languages available, so, for now, just spit out the current locale...
/// </summary>

public class ShowSystemLanguage : MonoBehaviour
{	
	// Use this for initialization
	void Start ()
	{							
		TextMesh textMesh = GetComponent(typeof(TextMesh)) as TextMesh;
		if(textMesh)
		{			
			// A failed language lookup is shown as text on the mesh instead of aborting Start.
			try
			{
			  textMesh.text = Localize.Instance.SystemLanguageID();
			}
			catch(System.Exception e)
			{
				textMesh.text = "Exception: " + e.ToString();
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
