/*
 * Shows a sprite for the stage's saved star count, which Awake reads from the key named by
 * stageNr, and marks the stage locked when prevStage has no stars.
 */
using UnityEngine;
using UnityEngine.UI;

public class StarDisplay : MonoBehaviour {
    private SpriteRenderer spriteRenderer;
    public Sprite star1, star2, star3, locked;
    public bool islocked;
    public GameObject window;
    public int nrofstars;
    public string stageNr;
	public int stageInt;
    public StarDisplay prevStage;
    void Awake () {
        spriteRenderer = GetComponent<SpriteRenderer>();
        nrofstars = PlayerPrefs.GetInt(stageNr);
    }
    void Start () {
        if(prevStage.nrofstars == 0){
            spriteRenderer.sprite = locked;
            islocked = true;
        } if(nrofstars==1){
            spriteRenderer.sprite = star1;
        } if(nrofstars==2){
            spriteRenderer.sprite = star2;
        } if(nrofstars==3){
            spriteRenderer.sprite = star3;
        }
    }
}
