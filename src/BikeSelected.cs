/*
 * Awake reads the bike index saved under "CarNo". Start activates only that bike from cars and
 * points the camera at it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;
using StartApp;
using admob;

public class BikeSelected : MonoBehaviour 
{
	public GameObject[] cars;
	public BikeCamera MainCamera;
	int carselect;


	void Awake()
	{
		carselect = PlayerPrefs.GetInt ("CarNo");
	}
	void Start () 
	{
		foreach (GameObject car in cars) {
			car.SetActive (false);
		}
		cars [carselect].SetActive (true);
		MainCamera.target = cars [carselect].transform;
	}
		
}
