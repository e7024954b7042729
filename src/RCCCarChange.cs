/*
 * At startup, gathers every RCCCarControllerV2 car and locates the cameras. It then reads the tag
 * of the vehicle picked by MainMenuController.Vehicle_Index in GamPlayController.Players and shows
 * either the car controls or the bike controls, turning the bike camera off or on to match. Start
 * depends on the references that Awake stores.
 */
using UnityEngine;
using UnityEngine.UI;

public class RCCCarChange : MonoBehaviour {

	private GameObject[] objects;

	private GameObject activeObject;

	private int activeObjectIdx;


	private Camera mainCamera;

	public Vector3 cameraOffset = new Vector3 (10f, -70f, 0f);

	private GameObject bikeCam;

	public GameObject[] carControls;
	public GameObject[] bikeContorl;

	private RCCCarCamera rccCarCamera;


	void Awake () {

		//	Getting the car objects, that has RCCCarControllerV2 script.
		RCCCarControllerV2[] allCars = GameObject.FindObjectsOfType <RCCCarControllerV2> ();
		// One slot per car found, in the order FindObjectsOfType returns them.
		objects = new GameObject[allCars.Length];

		for (int i = 0; i < allCars.Length; i++) {
			objects [i] = allCars [i].gameObject;
		}
			
		//	Getting main camera.
		mainCamera = GameObject.FindObjectOfType <RCCCarCamera>().GetComponent <Camera>();
		// Start calls SetActive on this tagged object, so a scene without it fails there.
		bikeCam = GameObject.FindGameObjectWithTag ("MainCamera");
		Debug.Log (bikeCam);
	}

	void Start () {

		// "Car" and "Bike" swap which control set is shown. Any other tag leaves everything as it
		// was.
		if (GetComponent<GamPlayController> ().Players [MainMenuController.Vehicle_Index].tag == "Car") {
			foreach (GameObject obj in carControls) {
				obj.SetActive (true);
			}
			foreach (GameObject obj in bikeContorl) {
				obj.SetActive (false);
			}
			bikeCam.SetActive(false);
			Debug.Log ("in MC");
		} else if (GetComponent<GamPlayController> ().Players [MainMenuController.Vehicle_Index].CompareTag ("Bike")) {
			foreach (GameObject obj in carControls) {
				obj.SetActive (false);
			}
			foreach (GameObject obj in bikeContorl) {
				obj.SetActive (true);
			}
			// Setting target on run time
			bikeCam.GetComponent<BikeCamera>().target= GetComponent<GamPlayController> ().Players [MainMenuController.Vehicle_Index].transform;
			// Setting BikerHead on run time 
			bikeCam.GetComponent<BikeCamera>().BikerMan = GetComponent<GamPlayController> ().Players [MainMenuController.Vehicle_Index].transform.GetChild(0).GetChild(3).GetChild(0).GetChild(0);
			// The camera is enabled only after its target and BikerMan are assigned.
			bikeCam.SetActive(true);
		}
	}

	public void CarSelect_Start () {
	}

	void Update () {
	}
		
	public void ChangeControls () {
	}

	public void DisableAllControls () {
		
	}

	public void CarContorlEnabled() {
	}
}
