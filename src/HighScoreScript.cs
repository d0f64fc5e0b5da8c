/*
 * Shows the saved best score, coins and distance, and returns to the Menu scene through an
 * on-screen button or the Escape key. Values and font sizes are refreshed every frame, so the text
 * follows the current resolution.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;


public class HighScoreScript : MonoBehaviour {

	public GameObject ScoreGO_text;
	public GameObject CoinsGo_text;
	public GameObject DistanceGO_text;
	
	public GameObject ScoreGO; 
	public GameObject CoinsGO;
	public GameObject DistanceGO;
	public Texture backBtnTexture;
	public GUISkin customSkin;

	void OnGUI () {
		GUI.skin = customSkin;
		customSkin.button.fontSize = Screen.width / 13;
		float buttonWidth = Screen.width / 4.5f;
		float buttonHeight = Screen.height / 6f;
		GUI.backgroundColor = Color.white;
		// Centred, with its top 1.5 button heights above the bottom edge; at 1920×1080 the button
		// is about 427×180 px at y 810.
		if (GUI.Button (new Rect (Screen.width / 2 - (buttonWidth / 2), (Screen.height - buttonHeight* 1.5f), buttonWidth, buttonHeight), "Menu"))
		{
			Application.LoadLevel("Menu") ;
		}
	}
	
	// Update is called once per frame
	void Update () {
		CoinsGo_text.GetComponent<GUIText>().fontSize = Screen.width/15;
		ScoreGO_text.GetComponent<GUIText>().fontSize = Screen.width/15;
		DistanceGO_text.GetComponent<GUIText>().fontSize = Screen.width/15;
	
		CoinsGO.GetComponent<GUIText>().fontSize = Screen.width/15;
		ScoreGO.GetComponent<GUIText>().fontSize = Screen.width/15;
		DistanceGO.GetComponent<GUIText>().fontSize = Screen.width/15;

		// GetInt returns 0 for an unsaved key, so a first run shows zeros.
		ScoreGO.GetComponent<GUIText>().text = PlayerPrefs.GetInt("HighScore").ToString();
		CoinsGO.GetComponent<GUIText>().text= PlayerPrefs.GetInt("Coins").ToString();
		DistanceGO.GetComponent<GUIText>().text= PlayerPrefs.GetInt("Distance").ToString();
		
		// On Android the back button arrives as Escape.
		if (Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("Menu");
		}
	}
}
