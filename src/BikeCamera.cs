using UnityEngine;

/// <summary>
/// Follows the bike that BikeSelected hands it: behind it, above it and looking at it.
/// </summary>
public class BikeCamera : MonoBehaviour
{
	public Transform target;
	public float distance = 6;
	public float height = 3;

	void LateUpdate()
	{
		// After the bike has moved this frame, so the camera does not lag a frame behind it.
		transform.position = target.position - target.forward * distance + Vector3.up * height;
		transform.LookAt(target);
	}
}
