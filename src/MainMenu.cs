/*
 * Draws the main menu through IMGUI: a title, a button that opens the studio's store page in the
 * browser, and a button that loads the scene named in SceneOne.
 */
using UnityEngine;
[ExecuteInEditMode]
public class MainMenu : MonoBehaviour {
	public bool ismainmenu = true;
	public string SceneOne;
	public string SceneOneName = "Level One";
	

	private string title = "Zombie Smash - 3D Sniper";
	private string OWG = "Example Studio";

	public GUIStyle Buttonz;
	public GUIStyle Buttonzs;
	public GUISkin Slider;
	public GUIStyle Textz;

	
	
	void OnGUI () {
		
		GUI.Label(new Rect((Screen.width-300)/2, 10, 100, 100), title, Textz);
// Screen.height - (Screen.height - 5) is just 5, which pins this button near the top-left corner.
if(GUI.Button(new Rect(1, Screen.height - (Screen.height - 5), 130, 60), OWG))
					Application.OpenURL("https://play.google.com/store/apps/developer?id=Example-Studio");
		if(GUI.Button(new Rect(Screen.width-180, Screen.height - 250, 170, 70), SceneOneName)) 
					Application.LoadLevel(SceneOne);
}
}
