/*
 * Keeps a toggle icon in step with the global music or sound flag, chosen by isMusic or isSound,
 * and saves that flag to "MusicOn" or "SoundOn" every frame. A value of 0 shows onSprite and 1
 * shows offSprite; other values change nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundButtons : MonoBehaviour {
    public bool isSound, isMusic;
    public Sprite onSprite, offSprite;
    private Image sprite; GameMaster gmObject;

    void Start () {
        sprite = GetComponent<Image>();
        gmObject = GameObject.Find("GameMaster").GetComponent<GameMaster>();
    }
    void Update () {
        if(GameMaster.isMusicOn == 0 && isMusic){
            sprite.sprite = onSprite;
            PlayerPrefs.SetInt("MusicOn",GameMaster.isMusicOn);
        } if(GameMaster.isMusicOn == 1 && isMusic){
            sprite.sprite = offSprite;
            PlayerPrefs.SetInt("MusicOn",GameMaster.isMusicOn);
        }
        // If both booleans are set, this block runs last, so the sound flag decides the icon.
        if(GameMaster.isSoundOn == 0 && isSound){
            sprite.sprite = onSprite;
            PlayerPrefs.SetInt("SoundOn",GameMaster.isSoundOn);
        } if(GameMaster.isSoundOn == 1 && isSound){
            sprite.sprite = offSprite;
            PlayerPrefs.SetInt("SoundOn",GameMaster.isSoundOn);
        }
    }
}
