/*
 * Reports each frame whether any current touch lies over this object's GUITexture.
 */
using UnityEngine;

public class JoyStick : MonoBehaviour {

	public bool isPressed;
	
	void Update()
	{
		isPressed = false;

		for (int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch(i);
			if (GetComponent<GUITexture>().HitTest(touch.position)) {
				isPressed = true;
			}		
		}
	}
}
