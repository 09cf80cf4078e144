/// <summary>
///   A simple rotation mechanism.
/// </summary>
using UnityEngine;

[AddComponentMenu("Utility/SimpleRotations")]
public class SimpleRotations:MonoBehaviour
{
	public float Rotation = 90.0f;
	public rotationaxis RotationAxis = rotationaxis.YAxis;
	private float CurrentRotation;
	private Quaternion startRotation;
	/// <summary>
	///   Store the original rotation.
	/// </summary>
	private void Start ()
	{
		if (!this.transform) {
						return;
				}
		startRotation = this.transform.rotation;
		// A random starting angle between 0 and 360 gives separate instances different phases.
		CurrentRotation = Random.Range(0f,360f);
	}
	/// <summary>
	///   Rotate as time passes.
	/// </summary>
	private void Update ()
	{
		if (!this.transform) {
						return;
				}
		// Rotation is degrees per second, so 90 over a 0.02 s frame adds 1.8 degrees. The angle is
		// absolute, not incremental.
		CurrentRotation += Rotation * Time.deltaTime;
		if (RotationAxis == rotationaxis.YAxis) {
						// AngleAxis multiplied on the left spins around the world axis on top of
						// the stored starting orientation.
						this.transform.rotation = Quaternion.AngleAxis (CurrentRotation, Vector3.up) * startRotation;
			return;
				}
		if (RotationAxis == rotationaxis.XAxis) {
						this.transform.rotation = Quaternion.AngleAxis (CurrentRotation, Vector3.right) * startRotation;
			return;
				}
		if (RotationAxis == rotationaxis.ZAxis) {
						this.transform.rotation = Quaternion.AngleAxis (CurrentRotation, Vector3.forward) * startRotation;
			return;
				}
	}
	public enum rotationaxis
	{
		XAxis,
		YAxis,
		ZAxis,
	}
}
