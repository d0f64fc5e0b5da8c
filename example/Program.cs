// The engine's part, which the editor's scenes play in Unity: it builds each scene from the
// project's scripts, with every skin, texture, clip and text a script reads assigned (placeholders
// named after their fields), then runs frames from commands typed one a line:
//   frames N | tap CAPTION | key escape | hold | release | screen
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Program
{
	public static void Main()
	{
		Register();
		Engine.Load("Splash");
		string line;
		while (!Engine.HasQuit && (line = Console.ReadLine()) != null) Run(line);
	}

	public static void Register()
	{
		Engine.Scenes["Splash"] = () => { AddCamera(); Add<SplashScreenScript>(new GameObject("Splash")); };
		Engine.Scenes["Menu"] = () => { AddCamera(); Add<MenuScript>(new GameObject("Menu")); };
		Engine.Scenes["Scene1"] = Scene1;
		Engine.Scenes["GameOver"] = () => Add<GameOverScript>(new GameObject("GameOver"));
		Engine.Scenes["HighScore"] = () => Add<HighScoreScript>(new GameObject("HighScore"));
	}

	/// <summary>Runs one command; tap and key run the frame that takes them.</summary>
	public static void Run(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		switch (words[0])
		{
			case "frames":
				for (int i = int.Parse(words[1]); i > 0 && !Engine.HasQuit; i--) Engine.Frame();
				break;
			case "tap":
				var button = GUI.Drawn.LastOrDefault(d => d.kind == "button" && d.text == words[1]);
				if (button.text == null) Console.WriteLine("no button " + words[1]);
				else { Engine.Click = button.rect.center; Engine.Frame(); }
				break;
			case "key":
				Engine.Key = Enum.Parse<KeyCode>(words[1], true);
				Engine.Frame();
				break;
			case "hold": Engine.Held = true; break;
			case "release": Engine.Held = false; break;
			case "screen": Show(); break;
			default: Console.WriteLine("commands: frames N, tap CAPTION, key escape, hold, release, screen"); break;
		}
	}

	static void Show()
	{
		Console.WriteLine("[" + Application.loadedLevelName + "]");
		foreach (var d in GUI.Drawn) Console.WriteLine("  " + d.kind + " " + d.text);
		foreach (var t in Object.FindObjectsOfType<GUIText>()) Console.WriteLine("  text " + t.gameObject.name + ": " + t.text);
	}

	static void Scene1()
	{
		AddCamera();
		Tiles(Add<ScrollingScriptFull>(new GameObject("Background"), s => s.isLooping = true), 0, 10);
		Tiles(Add<ScrollingScriptGlacier>(new GameObject("Glacier"), s => s.isLooping = true), -4, 2);

		// The ship rests at the bottom, where shields and coins pass; held, it rises to the enemies.
		var ship = Body(new GameObject("Ship"), -6, 0);
		Add<PlayerScript>(ship);
		Add<HealthScript>(ship);

		Add<GenerateObjects>(new GameObject("Enemies"), g => { g.objects = Mover("Enemy", 10, 4.5f, m => m.isEnemy = true); g.prefabRate = 2; });
		Add<GenerateShield>(new GameObject("Shields"), g => g.Shields = Mover("Shield", 10, -4.5f, m => m.isShield = true));
		Coins("logic", 104, 3);
		Coins("1a", 21, 4);
		Coins("2a", 10, 5);
		Coins("3a", 36, 6);

		var sound = new GameObject("Sound");
		sound.AddComponent<AudioSource>();
		Add<SoundEffectsHelper>(sound);
		Add<SpecialEffectshelper>(new GameObject("Effects"), e => {
			e.smokeEffect = Engine.Prefab("smokeEffect").AddComponent<ParticleSystem>();
			e.fireEffect = Engine.Prefab("fireEffect").AddComponent<ParticleSystem>();
			e.starEffect = Engine.Prefab("starEffect").AddComponent<ParticleSystem>();
			e.electricEffect = Engine.Prefab("electricEffect").AddComponent<ParticleSystem>();
		});

		var gui = new GameObject("GUI");
		Add<BackScript>(gui);
		Add<pause>(gui);
		Add<WaitScript>(gui);
	}

	static void AddCamera() => new GameObject("Main Camera").AddComponent<Camera>();

	// Three tiles as wide as the view and more, side by side, for the scrolling script to recycle.
	static void Tiles(Component layer, float y, float height)
	{
		for (int i = 0; i < 3; i++)
		{
			var tile = new GameObject(layer.gameObject.name + " tile " + i);
			tile.transform.position = new Vector3(20 * i, y);
			tile.AddComponent<Renderer>().size = new Vector3(20, height);
			tile.transform.parent = layer.transform;
		}
	}

	static GameObject Body(GameObject g, float x, float y)
	{
		g.transform.position = new Vector3(x, y);
		g.AddComponent<Renderer>();
		g.AddComponent<BoxCollider2D>();
		return g;
	}

	static GameObject Mover(string name, float x, float y, Action<MoveScript> kind)
	{
		var prefab = Body(Engine.Prefab(name), x, y);
		kind(prefab.AddComponent<MoveScript>());
		return prefab;
	}

	// The pattern's coins in rows of 14, from the bottom of the view up.
	static void Coins(string pattern, int count, float rate) => Add<GenerateCoins>(new GameObject("Coins " + pattern), g => {
		g.Coin_Num = pattern;
		g.prefabRate = rate;
		for (int i = 0; i < count; i++)
			typeof(GenerateCoins).GetField("object_" + (i + 1)).SetValue(g, Mover("Coin", 10 + i % 14, -4.5f + i / 14, m => m.isCoin = true));
	});

	// Adds the script, lets set assign what the scene gives it, then fills each field still empty:
	// skins, textures and clips with placeholders, and the text objects (named ..GO) with GUITexts.
	static T Add<T>(GameObject g, Action<T> set = null) where T : Component, new()
	{
		T script = g.AddComponent<T>();
		set?.Invoke(script);
		foreach (var f in typeof(T).GetFields().Where(f => !f.IsStatic && f.GetValue(script) == null))
		{
			if (f.FieldType == typeof(GameObject) && Regex.IsMatch(f.Name, "G[Oo]"))
			{
				var text = new GameObject(f.Name).AddComponent<GUIText>();
				text.text = f.Name.EndsWith("_text") ? Regex.Replace(f.Name, "G[Oo]_text$", "") : "";
				f.SetValue(script, text.gameObject);
			}
			else if (typeof(Object).IsAssignableFrom(f.FieldType) && !typeof(Component).IsAssignableFrom(f.FieldType) && f.FieldType != typeof(GameObject))
			{
				var placeholder = (Object)Activator.CreateInstance(f.FieldType);
				placeholder.name = f.Name;
				f.SetValue(script, placeholder);
			}
		}
		return script;
	}
}
