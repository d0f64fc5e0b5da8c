/*
 * Runs the death countdown. Once HealthScript.Killed is set, FixedUpdate counts down five seconds
 * and then loads GameOver, or Scene1 if Yes is set. Meanwhile, when Retry is set, OnGUI shows the
 * countdown and offers either a revive for 500 coins or a quit.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;

public class  WaitScript: MonoBehaviour
{
	public static bool Yes = false;
	public static bool Retry = false;

	public static int coinUsed;
	
	private float countdown = 5.0f;

	public Texture coinTexture;


	private string text;
		
	public GUISkin customSkin;
	public GUISkin back_buttons_Skin;

	private void OnGUI()
	{
		GUI.skin = customSkin;


		back_buttons_Skin.box.fontSize = Screen.width / 18;
		back_buttons_Skin.button.fontSize = Screen.width / 15;

		float rectWidth = Screen.width / 3f;
		float rectHeight = Screen.height / 6.5f; 

		if (Retry) {
			GUI.skin = customSkin;
			// The countdown is cast to int, so 4.7 seconds shows as 4.
			GUI.Box(new Rect(Screen.width/ 6f, Screen.height/ 6.5f, Screen.width/ 1.5f, Screen.height / 1.25f), "<color=white><size=50>" + (int)countdown + "</size></color>" );

			GUI.Label(new Rect(Screen.width / 2.17f, Screen.height / 2.81f, rectWidth, rectHeight), coinTexture);
			
			GUI.skin = back_buttons_Skin;
			GUI.Box(new Rect(Screen.width/2 - rectWidth, Screen.height / 2f, 2 * rectWidth, 1.8f * rectHeight), "<size=34>" + text + "</size>");

			GUI.backgroundColor = Color.white;
			if (GUI.Button(new Rect(Screen.width / 2 - rectWidth, Screen.height / 2 + rectHeight / 1.3f, rectWidth, rectHeight), "Save me !"))
			{
				// Reviving resets health and the death flag, adds 500 to coinUsed, stores the
				// reduced balance under the Coins key and reads it back before reloading Scene1.
				if (ScrollingScriptFull.Coins >= 500)
				{
					
					HealthScript.hp = 1;
					HealthScript.Killed = false;
					Retry = false;
					
					
					coinUsed += 500;
					PlayerPrefs.SetInt("Coins", ScrollingScriptFull.Coins - 500);
					ScrollingScriptFull.Coins = PlayerPrefs.GetInt ("Coins");
					
					
					Application.LoadLevel("Scene1");
					
					
				}
				else
				{
					// Below 500 coins only the message changes, and the countdown keeps running.
					text = "Not Enough";
					Yes = false;
				}
			}
			if (GUI.Button(new Rect(Screen.width /2,  Screen.height / 2 + rectHeight / 1.3f, rectWidth, rectHeight), "Quit"))
			{
				
				Retry = false;
				Yes = false;
				Application.LoadLevel("GameOver");
				
			}
		}
	}

	void Start ()
	{
		text = "500";
	}

	// Update is called once per frame
	void Update ()
	{

	}

	void FixedUpdate()
	{

		if (HealthScript.Killed)
		{
			// Inside FixedUpdate, Time.deltaTime gives the fixed step, so the five seconds are
			// counted in fixed steps.
			countdown -= Time.deltaTime;
			if (countdown <= 0.0f)
			{
				if (Yes == false)
				{
					Retry = false;
					Application.LoadLevel("GameOver");
				}
				else
				{
					Application.LoadLevel("Scene1");
					Yes = false;
				}
				
			}
		}
	}



}
