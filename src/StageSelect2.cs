/*
 * Empty component whose Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class StageSelect2 : MonoBehaviour {
	void Start () {
	}

    void Update () {		
	}
}
