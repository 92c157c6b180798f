/*
 * Returns from driving to on-foot play: its button or the R key reactivates the player, controls
 * and MovePlayer, and hides the vehicle camera, Driver, FakePlayer and exit button.
 */
using UnityEngine;
[ExecuteInEditMode]
public class VehicleExit : MonoBehaviour {
	public int delay = 4;
public Transform MyPlayer;
public GameObject MyVehicleCamera;
public GameObject FpsControls;
public GameObject PlayersHolder;
public string ExitVehicleText = "Exit Vehicle";
public GameObject FakePlayer;
public GameObject ExitVehicleButton;
	public Transform fb;
	public GameObject Driver;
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
		
		// Offsets subtract from a tenth of the screen: with the defaults on 800x600, x = 80 - 200
		// = -120 and y = 60 - 200 = -140, so part of the 200x200 button lies past the top-left
		// edge.
		if(GUI.Button(new Rect(Screen.width/10 - Button1Hor, Screen.height/10-Button1Ver,  GuiWidth, GuiHeight),ExitVehicleText))
		 {
			MyVehicleCamera.gameObject.SetActive(false);
			MyPlayer.gameObject.SetActive(true);
			FpsControls.gameObject.SetActive(true);
			ExitVehicleButton.gameObject.SetActive(false);
			Driver.gameObject.SetActive(false);
			MovePlayer.gameObject.SetActive(true);
			// The player is activated and moved to fb in the same OnGUI call, so the next rendered
			// frame shows it at fb.
			MyPlayer.position = 	fb.position;
			FakePlayer.gameObject.SetActive(false);
			

			 }

	
		// Unlike the R handler in VehicleEnterCar, this repeats the full button sequence,
		// including the move to fb.
		if (Input.GetKeyDown ("r"))
		{
			MyVehicleCamera.gameObject.SetActive(false);
			MyPlayer.gameObject.SetActive(true);
			FpsControls.gameObject.SetActive(true);
			ExitVehicleButton.gameObject.SetActive(false);
			Driver.gameObject.SetActive(false);
			MovePlayer.gameObject.SetActive(true);
			MyPlayer.position = 	fb.position;
			FakePlayer.gameObject.SetActive(false);
			
            
			
			 }

	}
}
