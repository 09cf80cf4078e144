using UnityEngine;

/* Slides its row of child items sideways so that the chosen item sits where the slider was placed */
public class GallerySlider : MonoBehaviour
{
	public float slideTime = 0.5f;
	
	private int index = 0;
	private bool homeSet = false;
	private Vector3 home;
	private Timers.LerpVector slide;
	
	public int GetIndex()
	{
		return index;
	}
	
	public void SetIndex(int newIndex, bool animate)
	{
		if(!homeSet)
		{
			home = transform.localPosition;
			homeSet = true;
		}
		
		index = newIndex;
		
		Vector3 target = GetItemPosition(index);
		if(animate)
		{
			slide = new Timers.LerpVector(transform.localPosition, target, slideTime);
			slide.StartTimer();
		}
		else
		{
			slide = null;
			transform.localPosition = target;
			Utils.InvalidateAllDirtyRects();
		}
	}
	
	// the slider's position that puts the item (counted from the left) on the home position
	Vector3 GetItemPosition(int item)
	{
		int count = transform.childCount;
		if(count == 0)
		{
			return home;
		}
		
		float[] xs = new float[count];
		for(int i = 0; i < count; i++)
		{
			xs[i] = transform.GetChild(i).localPosition.x;
		}
		System.Array.Sort(xs);
		
		Vector3 pos = home;
		pos.x -= xs[Mathf.Clamp(item, 0, count - 1)] * transform.localScale.x;
		return pos;
	}
	
	void Update()
	{
		if(slide == null)
		{
			return;
		}
		
		transform.localPosition = slide.Position;
		if(slide.IsDone)
		{
			slide = null;
		}
		Utils.InvalidateAllDirtyRects();
	}
}
