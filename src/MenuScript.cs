/*
 * The Menu scene: Play starts a run, High Score shows the saved results, and Escape quits, as
 * the back key does on a phone's menu.
 */
using UnityEngine;

public class MenuScript : MonoBehaviour {

	public GUISkin customSkin;

	void OnGUI () {
		GUI.skin = customSkin;
		customSkin.button.fontSize = Screen.width / 13;
		float buttonWidth = Screen.width / 4.5f;
		float buttonHeight = Screen.height / 6f;
		GUI.backgroundColor = Color.white;
		if (GUI.Button (new Rect (Screen.width / 2 - (buttonWidth / 2), Screen.height / 2 - buttonHeight * 1.25f, buttonWidth, buttonHeight), "Play"))
		{
			Application.LoadLevel("Scene1");
		}
		if (GUI.Button (new Rect (Screen.width / 2 - (buttonWidth / 2), Screen.height / 2 + buttonHeight * 0.25f, buttonWidth, buttonHeight), "High Score"))
		{
			Application.LoadLevel("HighScore");
		}
	}

	void Update () {
		// On Android the back button arrives as Escape.
		if (Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
		}
	}
}
