/*
 * Tracks the player ship's shield and death state and reacts to 2D collisions with pickups and
 * enemies. Each collision with a MoveScript object is sorted by its flags into a shield pickup, a
 * coin or an enemy hit. Pickups are consumed and counted, while an enemy hit either uses up the
 * shield or marks the player killed. On death the interstitial loaded in Start is shown and
 * WaitScript.Retry is raised. Shield, Killed and hp are static, so all instances share them and
 * they keep their values across scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class HealthScript : MonoBehaviour {

	/// <summary>
	/// Created and set loading in Start, so it may not be ready yet when the player dies.
	/// </summary>
	private InterstitialAd interstitial;
	public static int hp= 1;
	/// <summary>
	/// Nothing here sets it back to false, so the killed sound plays only on the first fatal hit.
	/// </summary>
	public static bool Killed=false;
	public static bool Shield= false;
	public bool isPlayer =true;
	public Texture shieldTexture;

	private void OnGUI(){
		if (Shield == true) {
			// Drawn only while a shield is held; at 1280 px wide the box starts about 180 px in
			// and is about 64 px wide.
			GUI.Box (new Rect (Screen.width / 7.1f, 1, Screen.width / 19.9f, Screen.height / 8), string.Empty);
			GUI.Label (new Rect (Screen.width / 7, 2, Screen.width / 20, Screen.height / 8), shieldTexture);
		}
	}
	
	private void Start(){
		RequestInterstitial ();
		// Keeps the screen awake during play.
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
	}
	
	void Update () {
	}
	private void ShowAdAndOfferRetry(){
		ShowInterstitial ();
		// Set even when no ad was ready, so the retry flow does not depend on the ad.
		WaitScript.Retry = true;
	}

	private void OnCollisionEnter2D(Collision2D otherCollider){
		// Is this a spawned coin, shield or enemy?
		MoveScript spawned = otherCollider.gameObject.GetComponent<MoveScript>();
		if (spawned != null){
			//its shield
			if (spawned.isShield == isPlayer){
				if(!SoundEffectsHelper.Mute)
					SoundEffectsHelper.Instance.MakeShieldSound();
				SpecialEffectshelper.Instance.Star(transform.position);
				Destroy(spawned.gameObject);
				Shield=true;
				GenerateShield.ShieldprefabRate=0;
			}
			//its coins
			else if (spawned.isCoin == isPlayer) {
				if(!SoundEffectsHelper.Mute)
					SoundEffectsHelper.Instance.MakeCoinSound();
				SpecialEffectshelper.Instance.Star(transform.position);
				ScrollingScriptFull.Coins++;
				Destroy(spawned.gameObject);
		
				}
			else if (spawned.isEnemy == isPlayer) {
				Destroy(spawned.gameObject);
				SpecialEffectshelper.Instance.Electric_damage(spawned.transform.position);
				if(!SoundEffectsHelper.Mute)
					SoundEffectsHelper.Instance.MakeExplosionSound();
				
				// Without a shield the hit is fatal; with one, the shield absorbs the hit and is
				// lost.
				if(Shield==false){
					if(!SoundEffectsHelper.Mute){
						if(Killed==false)
							SoundEffectsHelper.Instance.MakeKilledSound();
					}
					Killed=true;
					ShowAdAndOfferRetry ();
					hp=0;
				}
				else{
					Shield=false;
					// Restores the shield spawn rate that was set to 0 when the shield was picked
					// up.
					GenerateShield.ShieldprefabRate=15f;
				}

			}
		}
	}

	
	private void RequestInterstitial()
	{
		string adUnitId = "ca-app-pub-0000000000000000/0000000000";
		
		// Create an interstitial.
		this.interstitial = new InterstitialAd(adUnitId);
		
		// Register for ad events.
		this.interstitial.AdLoaded += this.HandleInterstitialLoaded;
		this.interstitial.AdFailedToLoad += this.HandleInterstitialFailedToLoad;
		this.interstitial.AdOpened += this.HandleInterstitialOpened;
		this.interstitial.AdClosing += this.HandleInterstitialClosing;
		this.interstitial.AdClosed += this.HandleInterstitialClosed;
		this.interstitial.AdLeftApplication += this.HandleInterstitialLeftApplication;
		
		// Load an interstitial ad.
		this.interstitial.LoadAd(this.createAdRequest());
	}


	// Returns an ad request with custom ad targeting.
	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
				.AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
				.AddKeyword("game")
				.SetGender(Gender.Male)
				.SetBirthday(new System.DateTime(1985, 1, 1))
				.TagForChildDirectedTreatment(false)
				.AddExtra("color_bg", "9B30FF")
				.Build();
	}
	
	private void ShowInterstitial()
	{
		// If the ad has not loaded, only a message is logged and no ad appears.
		if (interstitial.IsLoaded()) {
			interstitial.Show();
		} else {
			MonoBehaviour.print("Interstitial is not ready yet.");
		}
	}
	
	/// <summary>
	/// These handlers only log the ad events to the console.
	/// </summary>
	public void HandleInterstitialLoaded(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialLoaded event received.");
	}
		
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}
		
	public void HandleInterstitialOpened(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialOpened event received");
	}
		
	void HandleInterstitialClosing(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialClosing event received");
	}
		
	public void HandleInterstitialClosed(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialClosed event received");
	}
		
	public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialLeftApplication event received");
	}
}
