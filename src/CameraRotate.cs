/*
 * Orbits the camera around the target about the world up axis at 10 degrees per second.
 */
using UnityEngine;

public class CameraRotate : MonoBehaviour
{
	public Transform target;

	void Start()
	{
		Time.timeScale = 1;
	}
	void Update()
	{
		transform.RotateAround(target.position, Vector3.up, 10* Time.deltaTime);
	}
}
