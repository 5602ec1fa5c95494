/*
 * Plays starSound once at the object's position on Start, but only while isSoundOn is 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class StarSound : MonoBehaviour {
	public AudioClip starSound;
	
	void Start () {
        if(GameMaster.isSoundOn == 0){
            AudioSource.PlayClipAtPoint(starSound,transform.position);
        }
	}
	void Update () {
	}

}
