using UnityEngine;

/* An interval timer over an array of points: GetValue(t) walks the array from the first point (t = 0)
 * to the last (t = 1), interpolating between neighbours */
public class InterpVector3Array : Timers.Interval
{
	private Vector3[] values;
	
	public InterpVector3Array(Vector3[] values)
	{
		this.values = values;
	}
	
	public Vector3 GetValue(float t)
	{
		float position = Mathf.Clamp01(t) * (values.Length - 1);
		int index = (int)position;
		
		if(index >= values.Length - 1)
		{
			return values[values.Length - 1];
		}
		
		return Vector3.Lerp(values[index], values[index + 1], position - index);
	}
}
