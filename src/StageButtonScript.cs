/*
 * A maze button that shows the saved best time for mazeNr and unlocks once the previous maze has a
 * recorded time. Awake reads the same "min", "sec" and "ms" keys that LevelScores writes. Start
 * runs after every Awake, so prevStage's values are already loaded when it compares them.
 */
using UnityEngine;
using UnityEngine.UI;

public class StageButtonScript : MonoBehaviour {
    public bool firstStage;
    public bool enabled;
    public int mazeNr;
    public SelectAMaze mazeSelector;
    public Text bestTime;
    private string getMin, getSec, getMs;
    private int minutes;
    private float seconds, mseconds;
	public StageButtonScript prevStage;
    Image butImage;
    public Image butImage2;
    public Image stageImage;
    public Color enabledCol, disabledCol;
    
	void Awake () {
        butImage = GetComponent<Image>();
        getMin = "min"+mazeNr.ToString();
        getSec = "sec"+mazeNr.ToString();
        getMs = "ms"+mazeNr.ToString();
        minutes = PlayerPrefs.GetInt(getMin);
        seconds = PlayerPrefs.GetFloat(getSec);
        mseconds = PlayerPrefs.GetFloat(getMs);
	}
    void Start (){
        if(firstStage){
           enabled = true;
        }
        // The test uses minutes * 60 + seconds and ignores hundredths: a saved 1:05 gives 65 and
        // unlocks, while an unplayed maze gives 0 and stays locked; at exactly 0.5 both tests
        // pass, and the second one leaves it locked.
        if(!firstStage && prevStage.minutes * 60 + prevStage.seconds >= .5f){
            enabled = true;
        } if(!firstStage && prevStage.minutes * 60 + prevStage.seconds <= .5f){
            enabled = false;
        }
    }
    public void gotPressed(){
        if(enabled){
            mazeSelector.goToMaze = mazeNr;
            mazeSelector.GoToSelectedMaze();
        }
    }
    void Update () {
        if(enabled){
            butImage.color = enabledCol;
            stageImage.color = enabledCol;
            bestTime.text = minutes+":"+seconds+":"+mseconds;
        } else {
            // butImage2 is recoloured only in this branch.
            butImage2.color = disabledCol;
            butImage.color = disabledCol;
            stageImage.color = disabledCol;
            bestTime.text = "--:--:--";
        }
    }
}
