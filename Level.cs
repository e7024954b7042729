// Builds and plays the level for the vehicle index given, doing Unity's part.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static System.Console;

public static class Level
{
	/// <summary>
	/// Static so Main and the tests can reach every built object; each Build replaces them all.
	/// </summary>
	public static GameObject car, bike, other, bikeCam, wall, finish, failZone;
	public static GameObject[] carControls, bikeControls;
	public static Resetbutton reset;

	public static void Build(int vehicle)
	{
		// Clearing the list drops the previous level, so Start calls and object lookups see only
		// what this build creates.
		Engine.objects.Clear();
		// Set before any component is added, so even Awake sees the chosen vehicle.
		MainMenuController.Vehicle_Index = vehicle;
		(car = Vehicle("Car")).AddComponent<RCCCarControllerV2>();
		car.AddComponent<boundaryEffect>().spark = new GameObject("Spark");
		var rider = Child(bike = Vehicle("Bike"), "Rider");
		for (int i = 0; i < 4; i++) Child(rider, "Bone");
		// GetChild counts children in creation order, so index 3 is the fourth Bone; its Neck's
		// Head is what the tests expect as BikerMan for the bike.
		Child(Child(rider.transform.GetChild(3).gameObject, "Neck"), "Head");
		other = Vehicle("Untagged");
		new GameObject("CarCamera").AddComponent<Camera>().gameObject.AddComponent<RCCCarCamera>();
		(bikeCam = new GameObject("BikeCamera") { tag = "MainCamera" }).AddComponent<BikeCamera>();
		var game = new GameObject("Game");
		game.AddComponent<GamPlayController>().Players = new[] { car, bike, other };
		var change = game.AddComponent<RCCCarChange>();
		change.carControls = carControls = new[] { new GameObject("Steer"), new GameObject("Pedals") };
		change.bikeContorl = bikeControls = new[] { new GameObject("Lean"), new GameObject("Throttle") };
		var button = new GameObject("ResetButton");
		(reset = button.AddComponent<Resetbutton>()).btn = button.AddComponent<Button>();
		wall = new GameObject("Wall") { tag = "Boundary" };
		(finish = new GameObject("Finish")).AddComponent<finshgame>();
		(failZone = new GameObject("FailZone")).AddComponent<levelFailed>();
	}

	/// <summary>
	/// The tag equals the name, and the Collider is what Enter hands to triggers.
	/// </summary>
	static GameObject Vehicle(string tag) => new GameObject(tag) { tag = tag }.AddComponent<Collider>().gameObject.AddComponent<Rigidbody>().gameObject;

	static GameObject Child(GameObject parent, string name) => new GameObject(name) { transform = { parent = parent.transform } };

	/// <summary>
	/// Always delivers the collision to the car, whatever target is; target and point arrive as the
	/// Collision's gameObject and only contact.
	/// </summary>
	public static void Hit(GameObject target, Vector3 point) => car.SendMessage("OnCollisionEnter",
		new Collision { gameObject = target, contacts = new[] { new ContactPoint { point = point } } });

	public static void Enter(GameObject zone, GameObject vehicle) =>
		zone.SendMessage("OnTriggerEnter", vehicle.GetComponent<Collider>());

	public static string Controls()
	{
		var cam = bikeCam.GetComponent<BikeCamera>();
		// Lists active car controls, then bike controls, then the bike camera; for vehicle 1 the
		// tests expect "Lean Throttle BikeCamera".
		var on = carControls.Concat(bikeControls).Append(bikeCam).Where(o => o.activeSelf).Select(o => o.name);
		return $"{string.Join(" ", on)}; target {cam.target?.gameObject.name}, BikerMan {cam.BikerMan?.gameObject.name}";
	}

	static void Main(string[] args)
	{
		// args[0] must exist and parse as an integer, or this throws.
		Build(int.Parse(args[0]));
		Engine.Play(3.5f);
		WriteLine($"on: {Controls()}");
		// Flips the car upside down so the reset output shows it levelled to (0, 90, 0).
		car.transform.eulerAngles = new Vector3(0, 90, 180);
		reset.ResetCar();
		WriteLine($"reset: {car.transform.position} {car.transform.eulerAngles} {car.GetComponent<Rigidbody>().velocity}, button {reset.btn.interactable}");
		Engine.Play(2.5f);
		WriteLine($"2.5 s later: {reset.btn.interactable}");
		Hit(wall, new Vector3(4, 0, 12));
		// The spark is the newest object, so it is read from the end of the list.
		WriteLine($"spark at {Engine.objects[^1].transform.position}");
		Enter(finish, car);
		WriteLine($"won {GlobalGameHandler.LevelSuccessFlag}, coins {PlayerPrefs.GetInt("Coins")}");
		Enter(failZone, car);
		WriteLine($"lost {GlobalGameHandler.LevelOverFlag}");
	}
}
