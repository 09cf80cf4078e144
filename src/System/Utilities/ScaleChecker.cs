/*
 * Each frame, multiplies local scales up the parent chain to get the effective scale and logs
 * whether x and y agree within tollerance; z is not compared.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ScaleChecker : MonoBehaviour
{
	
	/// <summary>
	/// With the default of float.Epsilon, almost any difference between x and y counts as
	/// non-uniform.
	/// </summary>
	public float tollerance = float.Epsilon;
	
	// Use this for initialization
	void Start()
	{
	
	}
	
	// Update is called once per frame
	void Update()
	{
		Vector3 scale = new Vector3( 1, 1, 1 );
		for( Transform t = gameObject.transform; t != null; t = t.parent ) {
			scale.x *= t.localScale.x;
			scale.y *= t.localScale.y;
			scale.z *= t.localScale.z;
		}
		
		if( Mathf.Abs( scale.x - scale.y ) > tollerance ) {
			Utils.LogError( "The scalar on " + gameObject.name + " is non-uniform. " + scale.x + " x " + scale.y );
		} else {
			Utils.Log( "The scalar on " + gameObject.name + " is uniform. " + scale.x + " x " + scale.y );
		}
	}
}
