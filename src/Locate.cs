/*
 * Converts points between world and screen space through the Camera component of the object named
 * "Camera", which is looked up again on every call. setInWorldCoords also moves this object to the
 * converted point.
 */
using UnityEngine;

public class Locate : MonoBehaviour {

	public Vector3 getInScreenCoords(Vector3 inCoords)
	{
		GameObject camera = GameObject.Find("Camera");
	Camera cam = camera.GetComponent<Camera>();
		return cam.WorldToScreenPoint(inCoords);
	}
	/// <summary>
	/// Always returns true. For ScreenToWorldPoint, the z of inCoords is the distance in front of
	/// the camera.
	/// </summary>
	public bool setInWorldCoords(Vector3 inCoords)
	{
		GameObject camera = GameObject.Find("Camera");
			Camera cam = camera.GetComponent<Camera>();
			transform.position = cam.ScreenToWorldPoint(inCoords);
		return true;
	}
	public Vector3 getInWorldCoords(Vector3 inCoords){
		GameObject camera = GameObject.Find("Camera");
			Camera cam = camera.GetComponent<Camera>();
			return cam.ScreenToWorldPoint(inCoords);
	}
}
