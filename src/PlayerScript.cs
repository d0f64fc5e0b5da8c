using UnityEngine;

/// <summary>
/// The player's ship: it rises while the screen is held and falls otherwise, inside the camera's
/// view. On the first frame it is killed it saves the run's coins, high score and distance.
/// </summary>
public class PlayerScript : MonoBehaviour {

	/// <summary>
	/// Seconds before steering comes back after a pause; BackScript sets it to 1 on resume.
	/// </summary>
	public static float countdown = 0f;
	/// <summary>
	/// Set while paused, so the press that paused does not steer; cleared once the press is released.
	/// </summary>
	public static bool cancelPressed = false;
	/// <summary>
	/// Coins gained in the run, which GameOverScript counts into the score.
	/// </summary>
	public static int currentCoins = 0;
	public static int highScore = 0;

	/// <summary>
	/// The saved balance when the run began. Static, so a revive keeps it.
	/// </summary>
	private static int startCoins = 0;

	public float speed = 5f;

	private bool saved = false;

	void Start () {
		// A revive reloads the scene with the score kept, so only a score of 0 begins a run.
		if (ScrollingScriptFull.score == 0) {
			startCoins = PlayerPrefs.GetInt("Coins");
			WaitScript.coinUsed = 0;
		}
	}

	void Update () {
		if (HealthScript.Killed) {
			if (!saved) {
				saved = true;
				SaveResults();
			}
			return;
		}

		if (!Input.GetMouseButton(0))
			cancelPressed = false;
		if (countdown > 0) {
			countdown -= Time.deltaTime;
			return;
		}
		if (pause.pauseEnabled || cancelPressed)
			return;

		float move = (Input.GetMouseButton(0) ? speed : -speed) * Time.deltaTime;
		transform.Translate(new Vector3(0, move, 0));

		// Keeps the whole ship inside the camera's view.
		float room = Camera.main.orthographicSize - renderer.bounds.size.y / 2;
		float middle = Camera.main.transform.position.y;
		Vector3 position = transform.position;
		transform.position = new Vector3(position.x, Mathf.Clamp(position.y, middle - room, middle + room), position.z);
	}

	void SaveResults () {
		// Coins spent on revives were gained in this run too.
		currentCoins = ScrollingScriptFull.Coins - startCoins + WaitScript.coinUsed;
		PlayerPrefs.SetInt("Coins", ScrollingScriptFull.Coins);

		// GameOverScript shows the score with 25 points added for each coin.
		highScore = Mathf.Max(PlayerPrefs.GetInt("HighScore"), ScrollingScriptFull.score + 25 * currentCoins);
		PlayerPrefs.SetInt("HighScore", highScore);
		PlayerPrefs.SetInt("Distance", Mathf.Max(PlayerPrefs.GetInt("Distance"), ScrollingScriptFull.distance));
	}
}
