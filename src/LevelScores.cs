/*
 * Loads and saves each level's best time in PlayerPrefs under keys built from the loaded level's
 * build index. SetStage, which must run first, reads the stored minutes, seconds and hundredths
 * into static fields and folds them into one comparable number. Other code fills minTime, secTime,
 * msTime and tempTime and sets doSave; the next Update then writes the new time only if it beats
 * or ties the stored best.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelScores : MonoBehaviour {
    public static int currentStageNr;
    public static int minTime;
    public static float secTime;
    public static float msTime;
    public static float tempTime;
    public static bool firstTime = false;
    public static string curSta;
    public static string curStas;
    public static string curStam;
    public static float myOldBestTime;
    public static int curStaMin;
    public static float curStaSec;
    public static float curStaMs;
    public static bool doSave = false;
    public static bool needDirLight = false;
    public static Light dirLight;
    void Start () {
        
    }
    void Update () {
        if(doSave){
            doSave = false;
            SaveStage();
        }
    }

    public static void SetStage(){
        if(needDirLight){
			dirLight = GameObject.Find("Directional Light").GetComponent<Light>();
			if(GameMaster.shadowsOn == 1){
				dirLight.shadows = LightShadows.None;
			} else {
				dirLight.shadows = LightShadows.Hard;
			}
		}
        currentStageNr = Application.loadedLevel;
        curSta = "min" + currentStageNr.ToString();
        curStas = "sec" + currentStageNr.ToString();
        curStam = "ms" + currentStageNr.ToString();
        curStaMin = PlayerPrefs.GetInt(curSta);
        curStaSec = PlayerPrefs.GetFloat(curStas);
        curStaMs = PlayerPrefs.GetFloat(curStam);
        // Best time in seconds, for example 1 min, 5 s, 50 gives 60 + 5 + 0.5 = 65.5.
        myOldBestTime = (curStaMin * 60) + curStaSec + (curStaMs / 100);
        // Missing keys read as 0, so an unplayed level gives 0; the 99:99:99 substitute (6039.99)
        // lets any real time win, and firstTime is set here but never cleared.
        if(myOldBestTime == 0){
            curStaMin = 99;curStaSec = 99; curStaMs = 99;
            myOldBestTime = (curStaMin * 60) + curStaSec + (curStaMs / 100);
            firstTime = true;
        }
        Debug.Log("Loaded Score for "+curSta+" "+curStaMin+":"+curStaSec+":"+curStaMs);
    }

    private void SaveStage(){
        // A tie also overwrites the stored time.
        if(tempTime <= myOldBestTime){
            PlayerPrefs.SetInt(curSta, minTime);
            PlayerPrefs.SetFloat(curStas, secTime);
            PlayerPrefs.SetFloat(curStam, msTime);
            Debug.Log("Saved Min: "+minTime+" to "+curSta);
            Debug.Log("Saved Sec: "+secTime+" to "+curStas);
            Debug.Log("Saved Ms: "+msTime+" to "+curStam);
        }
    }
}
