/*
 * Draws a death screen: a title label plus two IMGUI buttons, each loading the scene named in its
 * field.
 */
using UnityEngine;

[ExecuteInEditMode]
public class DeadMenu : MonoBehaviour {
	public string SceneOne;
	public string SceneOneName = "Level One";
	public string SceneTwo;
	public string SceneTwoName = "Main Menu";
	

	private string title = "YOU ARE DEAD";

	public GUIStyle Buttonz;
	public GUIStyle Buttonzs;
	public GUISkin Slider;
	public GUIStyle Textz;

	
	void OnGUI () {

// Centers a 100 px wide label, so on an 800 px screen x = 350.
GUI.Label(new Rect((Screen.width-100)/2, 10, 100, 100), title, Textz);

					if(GUI.Button(new Rect(Screen.width-200, Screen.height - 200, 200, 80), SceneOneName)) 
					Application.LoadLevel(SceneOne);
					// Same right-edge x as the first button but 100 px higher, so this button sits
					// above it.
					if(GUI.Button(new Rect(Screen.width-200, Screen.height - 300, 200, 80), SceneTwoName)) 
					Application.LoadLevel(SceneTwo);

}
}
