using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The scripts share statics across scenes, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the example's scenes through the engine stand-in's frame loop, as the program does. Each
/// test starts from a fresh run: the shared statics and saved values back at their start.
/// </summary>
public abstract class GameTest
{
	protected readonly List<string> lines = new List<string>();

	protected GameTest()
	{
		Program.Register();
		Engine.Output = lines.Add;
		Engine.Held = Engine.HasQuit = false;
		Time.timeScale = 1;
		Random.seed = 1;
		ScrollingScriptFull.score = ScrollingScriptFull.distance = ScrollingScriptFull.Coins = 0;
		ScrollingScriptFull.pause = pause.pauseEnabled = BackScript.Back = false;
		HealthScript.hp = 1;
		HealthScript.Killed = HealthScript.Shield = WaitScript.Retry = WaitScript.Yes = false;
		WaitScript.coinUsed = 0;
		PlayerScript.countdown = 0;
		PlayerScript.cancelPressed = SoundEffectsHelper.Mute = false;
		GenerateShield.ShieldprefabRate = 15;
		GenerateCoins.LogicSetDue = true;
		MoveScript.randomx_clone_enemy = MoveScript.randomy_clone_coin = 0;
		foreach (var key in new[] { "Coins", "HighScore", "Distance" }) PlayerPrefs.SetInt(key, 0);
	}

	protected static void Open(string scene)
	{
		Engine.Load(scene);
		Frames(1);
	}

	protected static void Frames(int n) => Program.Run("frames " + n);
	protected static void Escape() => Program.Run("key escape");
	protected static string Scene => Application.loadedLevelName;
	protected static bool Drew(string kind, string text) => GUI.Drawn.Any(d => d.kind == kind && d.text == text);
	protected static string Text(string name) => Object.FindObjectsOfType<GUIText>().Single(t => t.gameObject.name == name).text;
	protected static Transform Ship => One<PlayerScript>().transform;

	protected static void Tap(string caption)
	{
		Assert.True(Drew("button", caption), "no button " + caption);
		Program.Run("tap " + caption);
	}

	protected static T One<T>() where T : Component => Object.FindObjectsOfType<T>().Single();
	protected static MoveScript[] Spawned() => Object.FindObjectsOfType<MoveScript>();

	/// <summary>Puts a copy of the scene's prefab on the ship, for the next frame to meet.</summary>
	protected static void Meet(GameObject prefab)
	{
		MoveScript.randomx_clone_enemy = MoveScript.randomy_clone_coin = 0;
		Object.Instantiate(prefab, Ship.position, Quaternion.identity);
		Frames(1);
	}

	protected static GameObject Coin => Object.FindObjectsOfType<GenerateCoins>()[0].object_1;
	protected static GameObject Enemy => Object.FindObjectsOfType<GenerateObjects>()[0].objects;
	protected static GameObject ShieldPickup => Object.FindObjectsOfType<GenerateShield>()[0].Shields;
}
