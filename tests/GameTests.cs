/*
 * Drives Example's scenes with input lines, then checks printed text, which objects are active,
 * button textures, positions and the loaded level name. Console output goes into a StringWriter,
 * so Printed holds everything Load and Frame wrote during one test. Example.objects, Input and
 * Application keep their state between calls, so every test calls Load first to rebuild its scene.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so that xunit runs these one at a time: the engine stand-in's state is static.
public class GameTests {
	readonly StringWriter screen = new StringWriter();

	/// <summary>
	/// xunit builds a new instance for each test, so each test's captured output starts empty.
	/// </summary>
	public GameTests () => Console.SetOut(screen);

	string Printed => screen.ToString();

	/// <summary>
	/// Returns null when no object has that name, so NotNull on "Car" proves Level One was built.
	/// </summary>
	static GameObject Get (string name) => Example.objects.Find(o => o.name == name);

	static string Texture (string name) => Get(name).GetComponent<GUITexture>().texture?.name;

	static void AssertActive (bool active, params string[] names) {
		// The object's name is the failure message, so a failing check names the object.
		foreach (string name in names) Assert.True(Get(name).activeSelf == active, name);
	}

	[Fact]
	public void MainMenuDrawsOpensTheStudioPageAndLoadsLevelOne () {
		Example.Load("Main Menu");
		// This click is expected to hit no button, so nothing opens and the scene stays.
		Example.Frame("click 500 500");
		Assert.Contains("Label \"Zombie Smash - 3D Sniper\"", Printed);
		Assert.Contains("Button \"Example Studio\"", Printed);
		Assert.DoesNotContain("OpenURL", Printed);
		Assert.Equal("Main Menu", Application.loadedLevelName);
		Example.Frame("click 50 30");
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example-Studio", Printed);
		// After this frame Level One is built in the same frame, so the car exists.
		Example.Frame("click 700 380");
		Assert.NotNull(Get("Car"));
	}

	[Fact]
	public void RateButtonOpensTheStorePageOnlyWhenATouchBeginsOnIt () {
		Example.Load("Main Menu");
		// A Stationary touch inside the inset (600..750, 20..80) shows the pressed texture but
		// opens nothing.
		Example.Frame("hold 650 40");
		Assert.Equal("ButtonPressed", Texture("RateButton"));
		Example.Frame("touch 650 40");
		Assert.Equal("ButtonTexture", Texture("RateButton"));
		Example.Frame("touch 100 300");
		Assert.Equal("ButtonPressed", Texture("RateButton"));
		// One occurrence splits the text into two pieces, so this proves the page opened exactly
		// once.
		Assert.Equal(2, Printed.Split("OpenURL https://play.google.com/store/apps/details?id=com.ExampleStudio.ZombieSmash3DSniper").Length);
	}

	[Theory]
	[InlineData("SteerLeft", "SteerLeftTexture", "SteerLeftNot", 50)]
	[InlineData("SteerRight", "SteerRightTexture", "SteerRightNot", 700)]
	public void SteerButtonShowsWhetherTheLastTouchIsOnIt (string button, string on, string off, int x) {
		Example.Load("Level One");
		// x 50 falls in the left inset (10..110), x 700 in the right (690..790).
		Example.Frame($"hold {x} 50");
		Assert.Equal(on, Texture(button));
		Example.Frame("");
		Assert.Equal(off, Texture(button));
		// The second touch is last and misses the button, so the button shows off.
		Example.Frame($"touch {x} 50 touch 400 300");
		Assert.Equal(off, Texture(button));
	}

	[Fact]
	public void CarCheckpointShowsTheFirstCheckpointAndKeepsTheStart () {
		// startPos is static, so it is cleared first to make sure this Load set it.
		CarCheckpoint.startPos = new Vector3();
		Example.Load("Level One");
		for (int i = 1; i <= 3; i++) Assert.Equal(i == 1 ? 0.8f : 0.2f, Get("Checkpoint" + i).transform.renderer.material.color.a);
		Assert.Equal(Get("Car").transform.position, CarCheckpoint.startPos);
	}

	[Fact]
	public void EnterVehicleSwapsThePlayerForTheCarAndKeyROnlyTheFirstFour () {
		Example.Load("Level One");
		Example.Frame("click 300 200");
		AssertActive(false, "Player", "FpsControls", "MovePlayer", "EnterVehicleButton");
		AssertActive(true, "VehicleCamera", "ExitVehicleButton", "Driver", "FakePlayer");
		Assert.Equal(Get("VehicleEnter").transform.position, Get("Player").transform.position);
		Example.Load("Level One");
		// On fresh state, key r is expected to switch only four objects: Player, FpsControls and
		// EnterVehicleButton off, VehicleCamera on; the rest keep their starting states.
		Example.Frame("key r");
		AssertActive(false, "Player", "FpsControls", "EnterVehicleButton", "ExitVehicleButton", "Driver", "FakePlayer");
		AssertActive(true, "VehicleCamera", "MovePlayer");
	}

	[Theory]
	[InlineData("click 40 40")]
	[InlineData("key r")]
	public void ExitVehicleUndoesTheSwapAtTheExitPoint (string input) {
		Example.Load("Level One");
		Example.Frame("click 300 200");
		Example.Frame(input);
		AssertActive(true, "Player", "FpsControls", "MovePlayer");
		AssertActive(false, "VehicleCamera", "ExitVehicleButton", "Driver", "FakePlayer");
		// The player ends at fb's position (x 12), not where it entered.
		Assert.Equal(Get("fb").transform.position, Get("Player").transform.position);
	}

	[Fact]
	public void DeadMenuDrawsAndLoadsEitherLevel () {
		Example.Load("Dead");
		Example.Frame("click 700 440");
		// Printed still holds the dead menu's drawing, though Frame has already loaded Level One.
		Assert.Contains("Label \"YOU ARE DEAD\"", Printed);
		Assert.Contains("Button \"Main Menu\"", Printed);
		Assert.Equal("Level One", Application.loadedLevelName);
		Example.Load("Dead");
		Example.Frame("click 700 340");
		Assert.Equal("Main Menu", Application.loadedLevelName);
	}
}
