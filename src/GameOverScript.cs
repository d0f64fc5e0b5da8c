/*
 * Shows the end-of-run results and offers a new run or a return to the menu. Update counts the
 * coins down by one per frame, adding 25 points to the shown score for each coin. It also fills in
 * the high score and distance. Play, Menu and Escape all reset the shared score, distance and
 * health statics before loading a scene.
 */
using UnityEngine;

public class GameOverScript : MonoBehaviour {

	public GameObject CoinsGo_text, ScoreGO_text, highScoreGO_text, DistanceGO_text;
	public GameObject CoinsGo, ScoreGO, highScoreGO, DistanceGO;
	
	public GUISkin customSkin;
	
	/// <summary>
	/// Points added so far by the coin count, cleared in Start.
	/// </summary>
	int addScore;
	
	void OnGUI(){

		GUI.skin = customSkin;	
		
		customSkin.button.fontSize = Screen.width / 13;
		
		float buttonWidth = Screen.width / 4.5f,
		buttonHeight = Screen.height / 6f;
        
        GUI.backgroundColor = Color.white;
		
		if (GUI.Button(new Rect((Screen.width / 2) - buttonWidth, Screen.height - buttonHeight * 1.5f, buttonWidth, buttonHeight), "Play")){
						ScrollingScriptFull.score = 0;
						ScrollingScriptFull.distance = 0;
						HealthScript.hp = 1;
						HealthScript.Killed = false;
						Application.LoadLevel("Scene1");
			}
			
		if (GUI.Button(new Rect((Screen.width / 1.35f) - buttonWidth, Screen.height - buttonHeight * 1.5f, buttonWidth, buttonHeight), "Menu")){
						ScrollingScriptFull.score = 0;
						ScrollingScriptFull.distance = 0;
						HealthScript.hp = 1;
						HealthScript.Killed = false;
						Application.LoadLevel("Menu");
			}
			
	}
	
	void Start () {

		// Keeps the display awake while the results are shown.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		addScore = 0;
		
		}
		
		
	void Update () {
		
    	// Runs once per coin, plus once at zero. With 2 coins the frames show 2, 1 and 0 beside
    	// score +0, +25 and +50. Then currentCoins reaches -1 and the block stops.
    	if(PlayerScript.currentCoins*25 >= 0) {
			CoinsGo.GetComponent<GUIText>().text = (PlayerScript.currentCoins--).ToString();
			ScoreGO.GetComponent<GUIText>().text = (ScrollingScriptFull.score + addScore).ToString();
			highScoreGO.GetComponent<GUIText>().text = PlayerScript.highScore.ToString();
			// The distance shown is the score divided by ten, not the distance field.
			DistanceGO.GetComponent<GUIText>().text = (ScrollingScriptFull.score/10).ToString();
    		addScore += 25;
    		WaitScript.coinUsed = 0;
    		}
    		
		
		if (Input.GetKeyDown(KeyCode.Escape)) {			
				ScrollingScriptFull.score = 0;
				ScrollingScriptFull.distance = 0;
				HealthScript.hp = 1;
				HealthScript.Killed = false;
				Application.LoadLevel("Menu");			
			}				
		
		
		CoinsGo_text.GetComponent<GUIText>().fontSize = Screen.width / 13;
		ScoreGO_text.GetComponent<GUIText>().fontSize = Screen.width / 13;
		highScoreGO_text.GetComponent<GUIText>().fontSize = Screen.width / 13;
		DistanceGO_text.GetComponent<GUIText>().fontSize = Screen.width / 13;
		CoinsGo.GetComponent<GUIText>().fontSize = Screen.width / 13;
		ScoreGO.GetComponent<GUIText>().fontSize = Screen.width / 13;
		highScoreGO.GetComponent<GUIText>().fontSize = Screen.width / 13;
		DistanceGO.GetComponent<GUIText>().fontSize = Screen.width / 13;
		
	}
}
