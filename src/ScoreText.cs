using UnityEngine;
using UnityEngine.UI;

public class ScoreText : MonoBehaviour {
    Text guit;
    public static int scoreToShow;
    void Start () {
        guit = GetComponent<Text>();
        scoreToShow = PlayerPrefs.GetInt("totalJewels");
    }
    void Update () {
        guit.text = scoreToShow+"";
    }
}
