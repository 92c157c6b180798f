// Does the engine's part: builds a scene's objects in code, wires the scripts' fields, sends Start,
// then plays a frame of input a line from standard input, sending Update and OnGUI to each object.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Example {
	/// <summary>
	/// Every object of the current scene, in the order Add created it; Load replaces the list, and
	/// Send and Print walk it in that order, so scripts get Start, Update and OnGUI in creation
	/// order.
	/// </summary>
	public static List<GameObject> objects;

	public static void Main (string[] args) {
		// With no argument the game starts at the main menu; each line read is one frame, and the
		// loop ends when ReadLine returns null at end of input.
		Load(args.Length > 0 ? args[0] : "Main Menu");
		string line;
		while ((line = Console.ReadLine()) != null) Frame(line);
	}

	/// <summary>
	/// Objects sit on a line at z 5, spaced only by x; inactive objects are still listed, so Print
	/// shows them and scripts can switch them on later.
	/// </summary>
	static GameObject Add (string name, float x = 0, bool active = true) {
		GameObject gameObject = new GameObject(name);
		gameObject.transform.position = new Vector3(x, 0, 5);
		gameObject.SetActive(active);
		objects.Add(gameObject);
		return gameObject;
	}

	static Texture2D Art (string name) => new Texture2D { name = name };

	public static void Load (string scene) {
		// A fresh list drops the previous scene's objects, and the level name is set before
		// building so scripts read the new scene; an unknown name builds nothing but still prints
		// its header.
		objects = new List<GameObject>();
		Application.loadedLevelName = scene;
		if (scene == "Main Menu") {
			MainMenu menu = Add("MainMenu").AddComponent<MainMenu>();
			menu.SceneOne = "Level One";
			menu.Textz = new GUIStyle();
			RateButton rate = Add("RateButton").AddComponent<RateButton>();
			rate.guiTexture.pixelInset = new Rect(600, 20, 150, 60);
			rate.ButtonTexture = Art("ButtonTexture");
			rate.ButtonPressed = Art("ButtonPressed");
		} else if (scene == "Level One") {
			CarCheckpoint car = Add("Car", 10).AddComponent<CarCheckpoint>();
			// The car sits at x 10 and its three checkpoints at x 20, 40 and 60; each checkpoint
			// gets a Renderer so Print can show its alpha.
			car.checkPointArray = new Transform[3];
			for (int i = 0; i < 3; i++)
				car.checkPointArray[i] = Add("Checkpoint" + (i + 1), 20 * (i + 1)).AddComponent<Renderer>().transform;
			SteerLeftButton left = Add("SteerLeft").AddComponent<SteerLeftButton>();
			left.guiTexture.pixelInset = new Rect(10, 10, 100, 100);
			left.SteerLeftTexture = Art("SteerLeftTexture");
			left.SteerLeftNot = Art("SteerLeftNot");
			SteerRightButton right = Add("SteerRight").AddComponent<SteerRightButton>();
			right.guiTexture.pixelInset = new Rect(690, 10, 100, 100);
			right.SteerRightTexture = Art("SteerRightTexture");
			right.SteerRightNot = Art("SteerRightNot");

			// Both buttons share one player, camera, driver and control objects, so whatever one
			// button switches the other can switch back; the exit button starts inactive.
			VehicleEnterCar enter = Add("EnterVehicleButton").AddComponent<VehicleEnterCar>();
			VehicleExit exit = Add("ExitVehicleButton", 0, false).AddComponent<VehicleExit>();
			enter.MyPlayer = exit.MyPlayer = Add("Player", -10).transform;
			enter.MyVehicleCamera = exit.MyVehicleCamera = Add("VehicleCamera", 0, false);
			enter.FpsControls = exit.FpsControls = Add("FpsControls");
			enter.Driver = exit.Driver = Add("Driver", 0, false);
			enter.FakePlayer = exit.FakePlayer = Add("FakePlayer", 0, false);
			enter.MovePlayer = exit.MovePlayer = Add("MovePlayer");
			enter.VehicleEnter = Add("VehicleEnter", 9).transform;
			exit.fb = Add("fb", 12).transform;
			exit.PlayersHolder = Add("PlayersHolder");
			enter.EnterVehicleButton = enter.gameObject;
			enter.ExitVehicleButton = exit.ExitVehicleButton = exit.gameObject;
		} else if (scene == "Dead") {
			DeadMenu dead = Add("DeadMenu").AddComponent<DeadMenu>();
			dead.SceneOne = "Level One";
			dead.SceneTwo = "Main Menu";
			dead.Textz = new GUIStyle();
		}
		// Start goes out only after every field is wired, so no script sees an unset reference.
		Send("Start");
		Print();
	}

	// A frame's inputs, as the README lists them.
	public static void Frame (string line) {
		// Input is cleared first so nothing carries over from the last frame; an empty line is a
		// frame with no input.
		Input.click = null;
		Input.touches.Clear();
		Input.keys.Clear();
		// Each token is "key" and a name, or a word and two numbers: "touch 400 300 key r" gives
		// one Began touch at (400, 300, 0) plus key "r", "hold" gives a Stationary touch, and a
		// word lacking two numbers after it throws.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		for (int i = 0; i < words.Length; i++) {
			if (words[i] == "key") { Input.keys.Add(words[++i]); continue; }
			Vector3 point = new Vector3(float.Parse(words[i + 1]), float.Parse(words[i + 2]), 0);
			if (words[i] == "click") Input.click = point;
			else Input.touches.Add(new Touch { phase = words[i] == "touch" ? TouchPhase.Began : TouchPhase.Stationary, position = point });
			i += 2;
		}
		// The name is saved so a scene change made by any script during Update or OnGUI is loaded
		// only after every object has had both calls; Load prints itself, so each frame prints
		// once.
		string scene = Application.loadedLevelName;
		Send("Update");
		Send("OnGUI");
		if (Application.loadedLevelName != scene) Load(Application.loadedLevelName);
		else Print();
	}

	static void Send (string methodName) => objects.ForEach(gameObject => gameObject.SendMessage(methodName));

	/// <summary>
	/// Alpha appears only for objects with a Renderer and texture only for those with a GUITexture,
	/// empty when it has no texture.
	/// </summary>
	static void Print () {
		Console.WriteLine("-- " + Application.loadedLevelName);
		foreach (GameObject gameObject in objects) {
			Renderer renderer = gameObject.GetComponent<Renderer>();
			GUITexture guiTexture = gameObject.GetComponent<GUITexture>();
			Console.WriteLine(gameObject.name + " active=" + gameObject.activeSelf + " position=" + gameObject.transform.position
				+ (renderer != null ? " alpha=" + renderer.material.color.a : "") + (guiTexture != null ? " texture=" + guiTexture.texture?.name : ""));
		}
	}
}
