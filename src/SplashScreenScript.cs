using UnityEngine;

public class SplashScreenScript : MonoBehaviour {
	/// <summary>
	/// Counts frames, not seconds, so the splash length depends on the frame rate.
	/// </summary>
	private int Loading = 0;
	
	// Update is called once per frame
	void Update () {
		Loading += 1;
		// After 140 frames the menu scene loads.
		if (Loading >= 140) {
			Application.LoadLevel("Menu");
		}
	}
}
