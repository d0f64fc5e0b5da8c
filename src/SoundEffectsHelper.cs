using UnityEngine;

/// <summary>
/// Plays the game's sound effects at this object's position and shows a button that mutes
/// the background sound. Effects can be played in a static way like this:
/// SoundEffectsHelper.Instance.MakeExplosionSound();
/// </summary>
public class SoundEffectsHelper : MonoBehaviour {

	public Texture MuteTexture;
	public Texture SoundTexture;
	
	private Texture showTexture;
	
	private AudioSource bgSound;

	/// <summary>
	/// Static, so the mute choice carries over between scenes for as long as the app runs.
	/// </summary>
	public static bool Mute = false; //no sound
	
	public AudioClip explosionSound;
	public AudioClip killedSound;
	public AudioClip coinSound;
	public AudioClip shieldSound;

	public GUISkin customSkin;
	
	// static reference to singleton
	public static SoundEffectsHelper Instance = null;
	
	//instance is awake but not started at this point
	void Awake ()
	{
		// The last instance to wake up takes over Instance, and an earlier one is only logged.
		if (Instance != null)
		{
			Debug.LogError("Multiple instances of SoundEffectsHelper!");
		}
		//keep a reference to this instance
		Instance = this;
		bgSound = GetComponent<AudioSource>();
	}
	
	//call this from outside to create a 3d sound explosion
	public void MakeExplosionSound ()
	{
		MakeSound(explosionSound);
	}
	
	
	// call this from outside to create a 3d killed sound
	public void MakeKilledSound ()
	{

		MakeSound(killedSound);

	}

	// call this from outside to create a 3d coin sound
	public void MakeCoinSound ()
	{
		MakeSound(coinSound);
	}

	// call this from outside to create a 3d shield sound
	public void MakeShieldSound ()
	{
		MakeSound(shieldSound);
	}

	private void MakeSound (AudioClip originalClip)
	{
		// PlayClipAtPoint is called even when Mute is set. Only the background AudioSource is
		// muted.
		AudioSource.PlayClipAtPoint (originalClip, transform.position);
	}

	private void OnGUI()
	{
		GUI.skin = customSkin;
		if (GUI.Button (new Rect (Screen.width / 1.21f, 5, Screen.width / 14, Screen.height / 9), showTexture)) {
			if (Mute) {
				Mute = false;
			} else {
				Mute = true;
			}
		}

		// Runs on every OnGUI call, so showTexture is set before the next button draw and bgSound
		// follows Mute even when Mute is changed elsewhere.
		if (Mute) {
			bgSound.mute = true;
			Mute = true;
			showTexture = MuteTexture;
		} else {
			bgSound.mute = false;
			Mute = false;
			showTexture = SoundTexture;
		}
	}
}
