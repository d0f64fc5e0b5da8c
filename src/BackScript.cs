/*
 * Pauses a run on the back key and draws a full-screen overlay with Resume and Menu buttons.
 * Update toggles the static Back flag together with pause.pauseEnabled, and OnGUI draws the
 * overlay only while Back is set.
 */
using UnityEngine;
using System;

public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    public MonoPInvokeCallbackAttribute(Type type) {}
} 

public class BackScript : MonoBehaviour {

	/// <summary>
	/// Static, so other scripts can read it and it keeps its value across scene loads; Menu clears
	/// it before loading.
	/// </summary>
	public static bool Back = false;
	
	public GUISkin customSkin;
	public GUISkin back_buttons_Skin;
	
	void OnGUI(){

		GUI.skin = customSkin;	
		
		// Sizes follow the screen width every frame: 1080 pixels wide gives 72-point buttons and a
		// 60-point box.
		customSkin.button.fontSize = Screen.width / 15;
		
		back_buttons_Skin.label.fontSize = Screen.width / 15;
		back_buttons_Skin.box.fontSize = Screen.width / 18;
		back_buttons_Skin.button.fontSize = Screen.width / 15;
		
		float buttonWidth = Screen.width / 3.5f,
		buttonHeight = Screen.height / 6f;
		
		if (Back){
			
			GUI.skin = customSkin;
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty);
	
			GUI.skin = back_buttons_Skin;
			GUI.Label(new Rect(Screen.width / 2.75f, Screen.height / 10 + buttonHeight / 1.5f, buttonWidth, buttonHeight / 1.15f), "Paused");
			GUI.Box(new Rect((Screen.width / 2) - buttonWidth, Screen.height / 1.95f, buttonWidth * 2, buttonHeight * 2), "Do you want to exit?");
			
			GUI.backgroundColor = Color.white;

			if (GUI.Button(new Rect((Screen.width / 2), Screen.height / 2 + buttonHeight / 1.3f, buttonWidth, buttonHeight), "Resume")) {
				pause.pauseEnabled = false;
				Back = false;
				// Does the same as the second Escape press in Update, so both ways of resuming set
				// the same countdown.
				PlayerScript.countdown = 1.0f;
				}
				
			if (GUI.Button(new Rect((Screen.width / 2) - buttonWidth, Screen.height / 2 + buttonHeight / 1.3f, buttonWidth, buttonHeight), "Menu")) {
				ScrollingScriptFull.score = 0;
				ScrollingScriptFull.Coins = 0;
				HealthScript.hp = 1;
				Back = false;
				HealthScript.Killed = false;
				pause.pauseEnabled = false;
				Application.LoadLevel("Menu");
				}
			
			}

	}
	
			
	void Update(){
		
		if (Input.GetKeyDown(KeyCode.Escape)) {
			
			if (Back == false){
				
				Back = true;
				pause.pauseEnabled = true;
				PlayerScript.cancelPressed = true;
				
				}
			
			else {
				pause.pauseEnabled = false;
				Back = false;
				PlayerScript.countdown = 1.0f;
				}
				
			}			
		
	}
	
}
