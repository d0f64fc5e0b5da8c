/*
 * Toggles a pause button that freezes time and sets pause flags on other scripts, reapplying them
 * on every GUI call.
 */
using UnityEngine;

public class pause : MonoBehaviour
{
	public static bool pauseEnabled = false;

	public Texture pauseTexture;
	public Texture resumeTexture;

	private Texture showTexture;

	public GUISkin customSkin;
	void OnGUI()
	{
		GUI.skin = customSkin;

		if (GUI.Button (new Rect (Screen.width/1.1f, 5, Screen.width / 14, Screen.height / 9), showTexture)) {
			if (pauseEnabled) {
				pauseEnabled = false;
			} else {
				pauseEnabled = true;
			}
		}

		if (pauseEnabled)
		{
			Time.timeScale = 0.0f;
			ScrollingScriptFull.pause = true;
			BackScript.Back = true;
			// cancelPressed is set while paused but is never cleared here on resume.
			PlayerScript.cancelPressed = true;

			showTexture = resumeTexture;

		}
		else
		{
			Time.timeScale = 1.0f;
			ScrollingScriptFull.pause = false;
			BackScript.Back = false;

			showTexture = pauseTexture;
		}
	}

	void Start ()
	{

	}
}
