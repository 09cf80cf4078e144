/*
 * Fills a TextMesh with the current trivia text once, on its first Update, from localized strings
 * keyed by GameState's trivia ID.
 */
using UnityEngine;

public class Trivia : MonoBehaviour
{
	public bool				titleLine;
	public bool				firstLine = true;
	private bool			updated;
	
	// firstLine is used to distinguish normal text anchor left & right aligned
	
	
	void Update()
	{
		if(updated) return;
		// Setting the flag before any check means a failed lookup is never retried.
		updated = true;
		
		TextMesh textMesh = GetComponent(typeof(TextMesh)) as TextMesh;
		
		if(!textMesh) 
		{
			Debug.Log("No text mesh attached to trivia object");
			return;
		}
		
		int triviaNumMessages = Localize.GetIntValue("NumTrivia", 0);
		
		if(triviaNumMessages == 0) // no trivia! Uh oh
		{
			textMesh.text = string.Empty;
			return;
		}
		

		
		int lastTrivia = GameState.Instance.GetTriviaID();
		
		// For example, ID 3 with firstLine gives "Trivia3a", and a title line gives
		// "Trivia3Title".
		string triviaText = "Trivia" + lastTrivia.ToString() + (titleLine?"Title":(firstLine?"a":"b"));
		
		{
			string displayText = Localize.GetString(triviaText);
			Localize.Instance.LocalizeFonts(gameObject);
			
			if(!titleLine)
			{
				textMesh.text = displayText;
			}
			else textMesh.text = string.Empty;
		}
	}
}
