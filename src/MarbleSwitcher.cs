/*
 * Rebuilds the marble set under this object from a prefab and sets every MarbleThemePicker in the
 * scene to the chosen theme, which is also kept in currentTheme. Start applies the theme GameState
 * reports.
 */
using UnityEngine;

public class MarbleSwitcher : MonoBehaviour {
	
	public GameObject marbleSwitcherObject;
	
	private GameObject currentMarbles;
	
	public GameState.ThemeMarbles currentTheme;
	
	public void SetMarbleTheme(GameState.ThemeMarbles newTheme)
	{
		if(currentMarbles)
			Object.DestroyObject(currentMarbles);
		
		currentMarbles = Instantiate(marbleSwitcherObject) as GameObject;
		currentMarbles.transform.parent = this.gameObject.transform;
		currentMarbles.transform.localPosition = Vector3.zero;
		
		// Runs after instantiation, so pickers on the new copy, which took GameState's theme in
		// their Awake, are overwritten with newTheme.
		MarbleThemePicker [] marblePickers = (MarbleThemePicker[])GameObject.FindObjectsOfType(typeof(MarbleThemePicker));
		foreach(MarbleThemePicker marblePicker in marblePickers)
			marblePicker.theme = newTheme;
		
		currentTheme = newTheme;
	}
	
	public GameState.ThemeMarbles GetCurrentTheme()
	{
		return currentTheme;
	}
	
	// Use this for initialization
	void Start () {
		SetMarbleTheme(GameState.Instance.GetMarbleTheme());
	}
}
