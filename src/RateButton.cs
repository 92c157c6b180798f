/*
 * Watches touches on its GUITexture; a touch that begins over it opens the game's store page and
 * sets ButtonTexture.
 */
using UnityEngine;

[ RequireComponent( typeof( GUITexture ) ) ]
public class RateButton : MonoBehaviour {
private int touchCount = 0;

	public Texture2D ButtonTexture;	
	public Texture2D ButtonPressed;
	
		void Update () {
	for (int i=0; i<Input.touchCount; i++) {      //attempt for multi-input
	Touch touch = Input.GetTouch(i); //multi-input attempt
	
	if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)) {
		touchCount = touchCount + 1;
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.ExampleStudio.ZombieSmash3DSniper");
		guiTexture.texture = ButtonTexture;
}
	else guiTexture.texture = ButtonPressed;

}
}
}
