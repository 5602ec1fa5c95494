using UnityEngine;

public class SceneFading : MonoBehaviour {

	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.8f;

	private float alpha = 1.0f;
	private int fadeDir = -1;

	void OnGUI () {
		alpha += fadeDir * fadeSpeed * Time.deltaTime;
		alpha = Mathf.Clamp01 (alpha);

		GUI.color = new Color (GUI.color.r, GUI.color.g, GUI.color.b, alpha);
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), fadeOutTexture);
	}

	// direction 1 fades to black, -1 back in; returns how long a whole fade takes.
	public float BeginFade (int direction) {
		fadeDir = direction;
		return 1f / fadeSpeed;
	}

	void OnLevelWasLoaded (int level) {
		BeginFade (-1);
	}
}
