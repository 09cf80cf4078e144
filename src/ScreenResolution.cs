/*
 * Drives a resolution picker. Start keeps the resolutions ScreenManager accepts, labels the first
 * and last, shows the current size, and places the scroll bar at the nearest valid entry.
 * Scrolling maps the bar value to an index in that list and shows it as the new resolution.
 * ApplyScreenResolution sets the chosen entry, with fullscreen taken from fullScreenButton.
 */
using UnityEngine;

public class ScreenResolution : MonoBehaviour {

	public TextMesh currentResolution;
	public TextMesh newResolution;
	public TextMesh lowResolution;
	public TextMesh highResolution;
	public ScrollBar scrollBar;
	public ManualButton fullScreenButton;
	
	Resolution [] resList;
	
	void Start()
	{
		UnityEngine.Resolution [] available = Screen.GetResolution;
		// Counts valid entries first so the array is sized exactly; a second pass then fills it in
		// the same order.
		int valid = 0;
		foreach(UnityEngine.Resolution res in available)
		{
			if(!ScreenManager.IsValidResolution(res))
				continue;
			valid++;
		}
		resList = new Resolution[valid];
		int i = 0;
		foreach(UnityEngine.Resolution res in available)
		{
			if(!ScreenManager.IsValidResolution(res))
				continue;
			resList[i] = res;
			i++;
		}
		// resList must hold at least one entry here, or indexing [0] throws.
		lowResolution.text = GetResText(resList[0]);
		highResolution.text = GetResText(resList[resList.Length - 1]);
		
		Resolution currentRes = new Resolution();
		currentRes.width = Screen.width;
		currentRes.height = Screen.height;
		currentResolution.text = Localize.GetString("CurrentResolution") + ": "+GetResText(currentRes);
		Localize.Instance.LocalizeFonts(currentResolution.gameObject);
		Localize.Instance.LocalizeFonts(newResolution.gameObject);
		Localize.Instance.LocalizeFonts(lowResolution.gameObject);
		Localize.Instance.LocalizeFonts(highResolution.gameObject);
		Debug.Log("+++++++++++ Scroll bar");
		Resolution nearest = ScreenManager.FindNearestValidResolution(currentRes);
		// Stays 0 if the nearest resolution is not in resList.
		int nearestIndex = 0;
		for(int index = 0; index < resList.Length; index++)
		{
			if(resList[index].width == nearest.width && resList[index].height == nearest.height)
			{
				nearestIndex = index;
				break;
			}
		}
		
		// Converts the index to a bar position: index 2 of 5 entries gives 2/4 = 0.5, and a single
		// entry gives 0.
		float location = resList.Length > 1 ? (float)nearestIndex/(float)(resList.Length - 1) : 0f;
		if(scrollBar)
		{
			scrollBar.scrollEvents += ScrollUpdate;
			scrollBar.SetScrollValue(location);
		}
	}
	
	string GetResText(UnityEngine.Resolution res)
	{
		return res.width + "x"+res.height;
	}
	
	

	float ScrollUpdate(float T){
		// Truncates to an index: with 5 entries, T = 0.6 gives (int)2.4 = 2, and the method
		// returns 2/4 = 0.5, that entry's position.
		int resID = (int)(T*(resList.Length - 1));
		newResolution.text = Localize.GetString("NewResolution") + ": " + GetResText(resList[resID]);
		return resList.Length > 1 ? (float)resID/(float)(resList.Length - 1) : 0f;
	}
	
	public void ApplyScreenResolution()
	{
		// Uses the same truncation as ScrollUpdate, so the applied resolution is the one shown.
		int resID = (int)(scrollBar.GetScrollValue()*(resList.Length - 1));
		ScreenManager.SetResolution( resList[resID].width , resList[resID].height, fullScreenButton.PressedState);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
