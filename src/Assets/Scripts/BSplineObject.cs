using UnityEngine;

/* Base of the objects that move along a BSpline built from their control points */
public class BSplineObject : MonoBehaviour
{
	private const int c_Degree = 3;
	private const int c_Resolution = 200;
	
	public Vector3[] controlPoints;
	
	private BSpline spline;
	
	public void BuildSpline(Vector3[] points)
	{
		spline = new BSpline(c_Degree, c_Resolution);
		spline.InsertPoints(ref points, points.Length);
	}
	
	public InterpVector3Array GetInterpArray
	{
		get
		{
			return spline.GetInterpArray;
		}
	}
}
