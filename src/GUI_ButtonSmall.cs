/*
 * Checks each frame whether a touch ended over this object's GUITexture, sets isPressed and fires
 * one Animator trigger for each size flag that is enabled. isPressed is cleared at the top of
 * every Update, so other scripts see it true only during the frame in which the touch was
 * released.
 */
using UnityEngine;

public class GUI_ButtonSmall : MonoBehaviour 
{
	public bool isPressed;
	private Animator anim;
	public bool smallButton;
	public bool bigButton;
	public bool verySmallButton;
	public bool veryBig;
	// Use this for initialization

	void Start () 
	{
		anim=GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		isPressed = false;
		
		int count = Input.touchCount;
		for (int i = 0; i < count; i++)
		{
			Touch touch = Input.GetTouch(i);

			if (GetComponent<GUITexture>().HitTest(touch.position))
			{
				if(Input.GetTouch(i).phase == TouchPhase.Ended)
				{
					isPressed = true;
					if ( bigButton )
					{
						anim.SetTrigger("Big");
					}
					if ( smallButton )
					{	
						anim.SetTrigger("Small");
					}
					if (verySmallButton)
					{	
						anim.SetTrigger("VSmall");
					}
					if (veryBig)
					{	
						anim.SetTrigger("VBig");
					}
				}
			}
		}
	}
}
