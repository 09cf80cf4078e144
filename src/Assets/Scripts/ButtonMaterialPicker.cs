using UnityEngine;

/* This script looks at the ManualButton attached to the same object
 * the script is attached to. Depending on what the ButtonActionType
 * of the ManualButton is, this scripts assigns the ManualButton's
 * states with different materials
 * 
 * Note: There are 5 color states, you can introduce more by 
 *       adding more elements to the switch block
 */

public class ButtonMaterialPicker: MonoBehaviour
{
	public Material		normalState1;
	public Material		hoverState1;
	public Material		clickState1;
	public Material		normalState2;
	public Material		hoverState2;
	public Material		clickState2;
	public Material		normalState3;
	public Material		hoverState3;
	public Material		clickState3;
	public Material		normalState4;
	public Material		hoverState4;
	public Material		clickState4;
	public Material		normalState5;
	public Material		hoverState5;
	public Material		clickState5;
	
	void Start()
	{
		// Without a ManualButton on the same object, no materials are assigned.
		ManualButton	manualButton = GetComponent(typeof(ManualButton)) as ManualButton;
		
		if(manualButton == null)
			return;
	
		// The action value modulo 5 picks one of five material sets, so actions 0, 5 and 10 share
		// set 1. A negative value gives a negative remainder, matches no case, and leaves the
		// materials unchanged.
		int				stateNumber = ((int)manualButton.GetButtonAction() % 5);

        switch (stateNumber)
        {
            case 0:
                manualButton.NormalMaterial = normalState1;
                manualButton.HoverMaterial = hoverState1;
                manualButton.PressMaterial = clickState1;
                break;

            case 1:
                manualButton.NormalMaterial = normalState2;
                manualButton.HoverMaterial = hoverState2;
                manualButton.PressMaterial = clickState2;
                break;

            case 2:
                manualButton.NormalMaterial = normalState3;
                manualButton.HoverMaterial = hoverState3;
                manualButton.PressMaterial = clickState3;
                break;

            case 3:
                manualButton.NormalMaterial = normalState4;
                manualButton.HoverMaterial = hoverState4;
                manualButton.PressMaterial = clickState4;
                break;

            case 4:
                manualButton.NormalMaterial = normalState5;
                manualButton.HoverMaterial = hoverState5;
                manualButton.PressMaterial = clickState5;
                break;
        }
		// Runs after assignment so the button shows the chosen set without waiting for a state
		// change.
		manualButton.ForceUpdateState();
	}
}
