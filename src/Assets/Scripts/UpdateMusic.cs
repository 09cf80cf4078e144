using UnityEngine;

public class UpdateMusic : MonoBehaviour
{
	public Timer timer;
	
	// Use this for initialization
	void Start ()
	{
		timer = GetComponent(typeof(Timer)) as Timer;
		timer.Reset();
		timer.StartTimer();
		timer.SetState(Timer.States.ShowTitle);	
		
		TextMesh textMesh = GetComponent(typeof(TextMesh)) as TextMesh;
		if(!textMesh)
		{
			return;
		}
		
		textMesh.text = string.Empty;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(!timer) return;
		
		TextMesh textMesh = GetComponent(typeof(TextMesh)) as TextMesh;
		if(!textMesh)
		{
			return;
		}
		
		string str = string.Empty;
		
		
		if(str.Length > 22)
		{
			str = str.Remove(20);
			str = str + "...";
		}
		
		if(str.Length > 0)
		{
			Vector3 vPos = transform.position;
			Utils.AddDirtyRect(vPos.x-.5f, vPos.y - 1.0f, 25, 1.0f);
		}
	
		if(timer.StandardTime() < 10f && textMesh.text == str) return;
		
		textMesh.text = str;
		
		if(Localize.GetFont() != null)
		{
			textMesh.font = Localize.GetFont();
		}
		if(Localize.GetMaterial() != null)
		{
			renderer.material = Localize.GetMaterial();
		}
		timer.Reset();
		timer.StartTimer();
	}
}
