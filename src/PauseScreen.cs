/*
 * Holds inspector references to seven GUI_ButtonSmall buttons and has no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseScreen : MonoBehaviour {
    public GUI_ButtonSmall butCont, butRetr, butRate, butMain, butStSel, butMusic, butSound;

	void Start () {}
    void Update () {}
}
