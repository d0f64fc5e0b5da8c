using UnityEngine;

/// <summary>
/// Moves a spawned coin, enemy or shield across the screen, and removes it once it has left the
/// camera's view on the left. HealthScript sorts what the ship meets by the three flags.
/// </summary>
public class MoveScript : MonoBehaviour {

	/// <summary>
	/// Shift on x for the next enemy, set by GenerateObjects before Instantiate.
	/// </summary>
	public static float randomx_clone_enemy = 0f;
	/// <summary>
	/// Height shift 0-2 for new coins. GenerateCoins sets it after Instantiate, so it is read in Start.
	/// </summary>
	public static float randomy_clone_coin = 0f;
	/// <summary>
	/// True shifts new coins up, false down.
	/// </summary>
	public static bool add = false;

	public bool isShield = false;
	public bool isCoin = false;
	public bool isEnemy = false;

	public Vector2 speed = new Vector2(7, 0);
	public Vector2 direction = new Vector2(-1, 0);

	void Start () {
		Vector3 position = transform.position;
		if (isEnemy) {
			transform.position = new Vector3(position.x + randomx_clone_enemy, position.y, position.z);
		}
		else if (isCoin) {
			float shift = add ? randomy_clone_coin : -randomy_clone_coin;
			transform.position = new Vector3(position.x, position.y + shift, position.z);
		}
	}

	void Update () {
		Vector3 movement = new Vector3(speed.x * direction.x, speed.y * direction.y, 0);
		transform.Translate(movement * Time.deltaTime);

		// The position test comes first, as in the scrolling scripts, since IsVisibleFrom is heavier.
		if (transform.position.x < Camera.main.transform.position.x && renderer.IsVisibleFrom(Camera.main) == false) {
			Destroy(gameObject);
		}
	}
}
