/*
 * Switches from on-foot play to driving when its IMGUI button is pressed, by toggling which
 * player, control, camera, button and driver objects are active; VehicleExit reverses the same
 * set.
 */
using UnityEngine;
[ExecuteInEditMode]
public class VehicleEnterCar : MonoBehaviour {
public Transform MyPlayer;
public GameObject MyVehicleCamera;
public GameObject FpsControls;
public string EnterVehicleText = "Enter Vehicle";
	public GameObject EnterVehicleButton;
	public GameObject ExitVehicleButton;
	public GameObject FakePlayer;
	public GameObject Driver;
	public Transform VehicleEnter;
	public GameObject MovePlayer;
	
	
    public int GuiHeight = 200;
    public int GuiWidth = 200;
    public int Button1Hor = 200;
    public int Button1Ver = 200;
	
// Use this for initialization
	void Start () {
	
	}

	void OnGUI()
	
	{
		
		// Offsets count back from screen center: with the defaults on 800x600, the 200x200 button
		// spans x 200-400 and y 100-300.
		if(GUI.Button(new Rect(Screen.width/2 - Button1Hor, Screen.height/2-Button1Ver,  GuiWidth, GuiHeight),EnterVehicleText))
		 {
			MyPlayer.gameObject.SetActive(false);
			FpsControls.gameObject.SetActive(false);
			MyVehicleCamera.gameObject.SetActive(true);
			EnterVehicleButton.gameObject.SetActive(false);
			ExitVehicleButton.gameObject.SetActive(true);
			Driver.gameObject.SetActive(true);
			MovePlayer.gameObject.SetActive(false);
			// The hidden player is parked at VehicleEnter; VehicleExit later moves it to fb before
			// it is shown.
			MyPlayer.transform.position = 	VehicleEnter.position;
			FakePlayer.gameObject.SetActive(true);
			

			 }

	
		// The R key runs only the first four toggles; the exit button, Driver, MovePlayer,
		// FakePlayer and the player position stay as they were.
		if (Input.GetKeyDown ("r"))
		{
			MyPlayer.gameObject.SetActive(false);
			FpsControls.gameObject.SetActive(false);
			MyVehicleCamera.gameObject.SetActive(true);
			EnterVehicleButton.gameObject.SetActive(false);
            
			
			 }

	}
}
