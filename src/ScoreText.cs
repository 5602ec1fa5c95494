/*
 * Prints the static scoreToShow each frame; Start seeds it from the saved "totalJewels" value.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreText : MonoBehaviour {
    Text label;
    public static int scoreToShow;
    void Start () {
        label = GetComponent<Text>();
        scoreToShow = PlayerPrefs.GetInt("totalJewels");
    }
    void Update () {
        label.text = scoreToShow+"";
    }
}
