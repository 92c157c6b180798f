using UnityEngine;

[ RequireComponent( typeof( GUITexture ) ) ]
public class SteerRightButton : MonoBehaviour {
private int touchCount = 0;
	
	public Texture2D SteerRightTexture;	
	public Texture2D SteerRightNot;
	
		void Update () {
	// Each touch overwrites the texture, so the last touch checked decides it.
	guiTexture.texture = SteerRightNot;
	for (int i=0; i<Input.touchCount; i++) {      //attempt for multi-input
	Touch touch = Input.GetTouch(i); //multi-input attempt
	
	if ( guiTexture.HitTest(touch.position)) { // Touch 
		touchCount = touchCount + 1;
		guiTexture.texture = SteerRightTexture;
}
	else guiTexture.texture = SteerRightNot;

}
}
}
