/*
 * Fills in a notification dialog by passing a title ID and a description ID to their LocalizeText
 * fields, skipping whichever field is unassigned.
 */
using UnityEngine;

public class NotificationDialogController : DialogController 
{
	public LocalizeText titleText;
    public LocalizeText description;

	public void SetNotification(
                            string titleID, 
                            string descriptionID)
	{
		if(titleText)
		{
			titleText.SetTextID( titleID, string.Empty );
		}
		if(description)
		{
			description.SetTextID( descriptionID, string.Empty );
		}
	}
}
