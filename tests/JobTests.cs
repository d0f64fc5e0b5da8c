/*
 * Each test drives the example through one job the way a player would, through GameTest's helpers:
 * it opens a scene, runs frames, taps drawn buttons or sends hold, release and escape, then checks
 * the shared statics, saved values, texts and drawn GUI. Tests that poke statics directly do so
 * between frame runs, so the next frame sees the change. Open already runs one frame, so frame
 * counts below add one after each Open or Meet.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>One short test a job, played as the player gives clicks, keys and holds.</summary>
public class JobTests : GameTest
{
	[Fact]
	public void Splash_loads_the_menu_after_140_frames()
	{
		// Load without Open so the frame count starts at zero: 139 frames still show the splash,
		// and the 140th switches to the menu.
		Engine.Load("Splash");
		Frames(139);
		Assert.Equal("Splash", Scene);
		Frames(1);
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void Menu_opens_a_run_and_the_high_scores_and_quits_on_escape()
	{
		Open("Menu");
		Tap("Play");
		Assert.Equal("Scene1", Scene);
		Open("Menu");
		Tap("High Score");
		Assert.Equal("HighScore", Scene);
		Open("Menu");
		Escape();
		Assert.True(Engine.HasQuit);
	}

	[Fact]
	public void A_run_counts_score_and_distance_scrolls_by_band_recycles_tiles_and_stops_once_killed()
	{
		// Saved coins are shown as they stand, so the run's coin text reads 7.
		PlayerPrefs.SetInt("Coins", 7);
		Open("Scene1");
		Frames(20);
		// 21 frames in all (Open's one plus twenty) give a score of 21.
		Assert.Equal(21, ScrollingScriptFull.score);
		Assert.Equal(2, ScrollingScriptFull.distance);
		Assert.Equal("2 m", Text("DistanceGO"));
		Assert.Equal("7", Text("CoinsGO"));

		var background = One<ScrollingScriptFull>();
		var glacier = One<ScrollingScriptGlacier>();
		// 4500 falls in a band whose speeds are 7.25 for the background and 2.75 for the glacier,
		// applied on the next frame.
		ScrollingScriptFull.score = 4500;
		float x = background.transform.position.x;
		Frames(1);
		Assert.Equal(7.25f, background.speed.x);
		Assert.Equal(2.75f, glacier.speed.x);
		// One frame moves the background by its speed times the fixed step, compared to four
		// places.
		Assert.Equal(x - 7.25f * Engine.Step, background.transform.position.x, 4);

		Transform first = background.transform.GetChild(0), last = background.transform.GetChild(2);
		Frames(140);
		// After 140 frames the first tile has been moved to sit 20 units past the third.
		Assert.Equal(last.position.x + 20, first.position.x, 3);

		// Killed is set by hand; one frame lets it take hold, after which five frames change
		// neither score nor position.
		HealthScript.Killed = true;
		Frames(1);
		int score = ScrollingScriptFull.score;
		x = background.transform.position.x;
		Frames(5);
		Assert.Equal(score, ScrollingScriptFull.score);
		Assert.Equal(x, background.transform.position.x);
	}

	[Fact]
	public void Flight_rises_while_held_falls_when_released_within_the_view_and_waits_for_cancel_and_countdown()
	{
		Open("Scene1");
		Frames(10);
		Assert.True(Ship.position.y < 0);
		Program.Run("hold");
		Frames(60);
		// Held flight stops at 4.5 and released flight at -4.5, the two edges of the view.
		Assert.Equal(4.5f, Ship.position.y);
		Program.Run("release");
		Frames(100);
		Assert.Equal(-4.5f, Ship.position.y);

		Program.Run("hold");
		// A pending cancel keeps the ship still while held, and the release clears the flag.
		PlayerScript.cancelPressed = true;
		Frames(5);
		Assert.Equal(-4.5f, Ship.position.y);
		Program.Run("release");
		Frames(1);
		Assert.False(PlayerScript.cancelPressed);

		Program.Run("hold");
		// A countdown of 1 holds the ship for 45 frames; by 55 it rises again.
		PlayerScript.countdown = 1;
		Frames(45);
		Assert.Equal(-4.5f, Ship.position.y);
		Frames(10);
		Assert.True(Ship.position.y > -4.5f);
	}

	/// <summary>What one generator spawns on each frame, ticking every frame from 1 s on, with the other generators gone.</summary>
	static List<(int count, bool add)> CoinTicks(string pattern, int frames)
	{
		// Load without running a frame, so the kept generator can be set to tick every frame and
		// the others removed before any spawning.
		Engine.Load("Scene1");
		foreach (var g in Object.FindObjectsOfType<GenerateCoins>())
			if (g.Coin_Num == pattern) g.prefabRate = 0; else Object.Destroy(g.gameObject);
		var seen = new HashSet<MoveScript>();
		var result = new List<(int, bool)>();
		for (int i = 0; i < frames; i++)
		{
			Frames(1);
			// seen.Add is true only the first time a coin is met, so each entry counts coins new
			// on that frame, next to the current add flag.
			result.Add((Spawned().Count(m => m.isCoin && seen.Add(m)), MoveScript.add));
		}
		return result;
	}

	[Fact]
	public void Spawning_follows_each_pattern_and_moves_offsets_and_removes_what_it_spawns()
	{
		var logic = CoinTicks("logic", 100);
		// Single throws unless exactly one frame spawns: the logic pattern puts out all 104 coins
		// at once.
		Assert.Equal(104, logic.Single(t => t.count > 0).count);

		foreach (var (pattern, add, subtract) in new[] { ("1a", 14, 21), ("2a", 10, 10), ("3a", 21, 36) })
		{
			// The first 60 frames are skipped; the rest must hold idle frames and spawns in both
			// directions.
			var ticks = CoinTicks(pattern, 90).Skip(60).ToList();
			Assert.Contains(ticks, t => t.count == 0);
			Assert.Contains(ticks, t => t.count > 0 && t.add);
			Assert.Contains(ticks, t => t.count > 0 && !t.add);
			// The spawn size follows the add flag, e.g. "1a" gives 14 coins when adding and 21
			// when not.
			Assert.All(ticks.Where(t => t.count > 0), t => Assert.Equal(t.add ? add : subtract, t.count));
		}

		Open("Scene1");
		while (!Spawned().Any(m => m.isEnemy)) Frames(1);
		var enemy = Spawned().Single(m => m.isEnemy);
		Assert.Equal(1, Spawned().Count(m => m.isShield));
		Frames(1);
		// Spawned at x 10 plus its random offset, the enemy moves 7 units per second, one step
		// here.
		Assert.Equal(10 + MoveScript.randomx_clone_enemy - 7 * Engine.Step, enemy.transform.position.x, 4);
		Frames(120);
		Assert.True(enemy != null && enemy.transform.position.x < 0);
		Frames(30);
		// Unity's equality reports a destroyed object as null, so this shows the enemy was removed
		// once off screen.
		Assert.True(enemy == null);

		// With add false and a coin offset of 2, a new coin settles at y -6.5.
		MoveScript.add = false;
		MoveScript.randomy_clone_coin = 2;
		var coin = (GameObject)Object.Instantiate(Coin);
		Frames(1);
		Assert.Equal(-6.5f, coin.transform.position.y);

		// A shield rate of 0 lets no shield spawn in 100 frames.
		GenerateShield.ShieldprefabRate = 0;
		Open("Scene1");
		Frames(100);
		Assert.DoesNotContain(Spawned(), m => m.isShield);
	}

	[Fact]
	public void Pickups_count_coins_hold_a_shield_that_takes_one_hit_and_an_enemy_kills_without_one()
	{
		Open("Scene1");
		Meet(Coin);
		Assert.Equal(1, ScrollingScriptFull.Coins);
		Assert.DoesNotContain(Spawned(), m => m.isCoin && m.transform.position.x < 0);

		// Holding a shield sets the rate to 0 and draws the shield icon.
		Meet(ShieldPickup);
		Assert.True(HealthScript.Shield);
		Assert.Equal(0, GenerateShield.ShieldprefabRate);
		Assert.True(Drew("label", "shieldTexture"));

		// The first hit uses up the shield and puts the rate back to 15; the second kills, sets hp
		// to 0, and shows the interstitial ad.
		Meet(Enemy);
		Assert.False(HealthScript.Shield || HealthScript.Killed);
		Assert.Equal(15, GenerateShield.ShieldprefabRate);

		Meet(Enemy);
		Assert.True(HealthScript.Killed && WaitScript.Retry);
		Assert.Equal(0, HealthScript.hp);
		Assert.Contains("HandleInterstitialLoaded event received.", lines);
		Assert.Contains("HandleInterstitialOpened event received", lines);
	}

	[Fact]
	public void Results_are_saved_on_death_without_lowering_a_best_and_count_coins_from_before_a_revive()
	{
		PlayerPrefs.SetInt("Coins", 100);
		PlayerPrefs.SetInt("HighScore", 1500);
		PlayerPrefs.SetInt("Distance", 9999);
		Open("Scene1");
		ScrollingScriptFull.Coins = 130;
		ScrollingScriptFull.score = 1000;
		ScrollingScriptFull.distance = 100;
		Meet(Enemy);
		// 130 coins held less the 100 saved gives 30 earned; the best becomes 1000 plus 30 × 25 =
		// 1750, and the saved distance of 9999 is not lowered by 100.
		Assert.Equal(30, PlayerScript.currentCoins);
		Assert.Equal(130, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(1750, PlayerScript.highScore);
		Assert.Equal(1750, PlayerPrefs.GetInt("HighScore"));
		Assert.Equal(9999, PlayerPrefs.GetInt("Distance"));

		// Saved coins are 130 here, under the 500 a revive costs, so the run goes on dead.
		ScrollingScriptFull.Coins = 600;
		Tap("Save me !");
		Frames(1);
		ScrollingScriptFull.Coins += 10;
		Meet(Enemy);
		// The second count, 510, is 610 held less the 100 saved before the run, not the 130 saved
		// at the first death.
		Assert.Equal(510, PlayerScript.currentCoins);
	}

	[Fact]
	public void Revive_needs_500_coins_and_quit_or_the_countdown_ends_the_game()
	{
		Open("Scene1");
		Meet(Enemy);
		Tap("Save me !");
		Frames(1);
		Assert.True(Drew("box", "<size=34>Not Enough</size>"));
		Tap("Quit");
		Assert.Equal("GameOver", Scene);

		PlayerPrefs.SetInt("Coins", 600);
		// Open does not reset statics, so the earlier death is cleared by hand.
		HealthScript.Killed = false;
		Open("Scene1");
		Meet(Enemy);
		Tap("Save me !");
		Assert.Equal("Scene1", Scene);
		// A revive takes 500 coins from both the run and the saved total, 600 → 100.
		Assert.Equal(100, ScrollingScriptFull.Coins);
		Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
		Assert.False(HealthScript.Killed);

		Frames(1);
		Meet(Enemy);
		// After a second death the scene waits through 245 frames and has gone to GameOver within
		// 10 more.
		Frames(245);
		Assert.Equal("Scene1", Scene);
		Frames(10);
		Assert.Equal("GameOver", Scene);
	}

	[Fact]
	public void Game_over_counts_coins_into_the_score_and_every_way_out_resets_the_run()
	{
		PlayerScript.currentCoins = 2;
		PlayerScript.highScore = 4321;
		ScrollingScriptFull.score = 100;
		Open("GameOver");
		Frames(4);
		// Coins are folded into the score at 25 each: 100 + 2 × 25 = 150, leaving 0 coins shown.
		Assert.Equal("0", Text("CoinsGo"));
		Assert.Equal("150", Text("ScoreGO"));
		Assert.Equal("4321", Text("highScoreGO"));
		Assert.Equal("10", Text("DistanceGO"));

		foreach (var (way, scene) in new[] { ("Play", "Scene1"), ("Menu", "Menu"), ("escape", "Menu") })
		{
			Open("GameOver");
			ScrollingScriptFull.score = ScrollingScriptFull.distance = 50;
			HealthScript.hp = 0;
			HealthScript.Killed = true;
			if (way == "escape") Escape(); else Tap(way);
			Assert.Equal(scene, Scene);
			// Every way out puts score and distance at 0, hp at 1 and Killed at false.
			Assert.Equal((0, 0, 1, false), (ScrollingScriptFull.score, ScrollingScriptFull.distance, HealthScript.hp, HealthScript.Killed));
		}
	}

	[Fact]
	public void High_score_screen_shows_the_saved_values_and_goes_back_to_the_menu()
	{
		PlayerPrefs.SetInt("HighScore", 900);
		PlayerPrefs.SetInt("Coins", 12);
		PlayerPrefs.SetInt("Distance", 80);
		Open("HighScore");
		// The screen shows the three saved values as text.
		Assert.Equal(("900", "12", "80"), (Text("ScoreGO"), Text("CoinsGO"), Text("DistanceGO")));
		Tap("Menu");
		Assert.Equal("Menu", Scene);
		Open("HighScore");
		Escape();
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void Pause_button_stops_time_and_score_shows_the_overlay_and_resumes()
	{
		Open("Scene1");
		Frames(1);
		// The pause button is drawn on the frame after Open's first, hence the extra frame.
		Tap("pauseTexture");
		int score = ScrollingScriptFull.score;
		Frames(10);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(score, ScrollingScriptFull.score);
		Assert.True(Drew("label", "Paused"));
		Tap("resumeTexture");
		Frames(2);
		Assert.Equal(1, Time.timeScale);
		Assert.True(ScrollingScriptFull.score > score);
		Assert.False(Drew("label", "Paused"));
	}

	[Fact]
	public void Back_key_pauses_with_resume_and_menu_and_a_second_press_resumes()
	{
		Open("Scene1");
		Escape();
		Frames(1);
		Assert.True(Drew("label", "Paused") && Drew("button", "Resume") && Drew("button", "Menu"));
		// The back key also sets cancelPressed, so the held press that follows does not move the
		// ship.
		Assert.True(pause.pauseEnabled && PlayerScript.cancelPressed);
		Assert.Equal(0, Time.timeScale);
		Tap("Resume");
		Assert.False(pause.pauseEnabled || BackScript.Back);
		// Resuming clears both flags and sets a one-step countdown before flight resumes.
		Assert.Equal(1, PlayerScript.countdown);

		Escape();
		// A second press undoes the first before any frame runs; time is back at 1 after the next
		// frame.
		Escape();
		Assert.False(pause.pauseEnabled || BackScript.Back);
		Frames(1);
		Assert.Equal(1, Time.timeScale);

		ScrollingScriptFull.Coins = 40;
		Escape();
		Frames(1);
		Tap("Menu");
		Assert.Equal("Menu", Scene);
		// Leaving through Menu resets the run's coins too, here 40 → 0.
		Assert.Equal((0, 0, 1, false, false), (ScrollingScriptFull.score, ScrollingScriptFull.Coins, HealthScript.hp, HealthScript.Killed, pause.pauseEnabled));
	}

	[Fact]
	public void Mute_silences_the_background_and_every_effect_sound()
	{
		Open("Scene1");
		Frames(1);
		Tap("SoundTexture");
		Assert.True(One<AudioSource>().mute);
		Frames(1);
		// The sound button is redrawn as its mute texture on the next frame.
		Assert.True(Drew("button", "MuteTexture"));
		Meet(Coin);
		Meet(ShieldPickup);
		Meet(Enemy);
		Meet(Enemy);
		Assert.True(HealthScript.Killed);
		// Through pickups, a shield hit and a death, no sound line is written while muted.
		Assert.DoesNotContain(lines, l => l.StartsWith("sound "));

		Tap("MuteTexture");
		Assert.False(One<AudioSource>().mute);
	}

	[Fact]
	public void Effects_appear_where_pickups_and_hits_happen_and_are_gone_after_their_lifetime()
	{
		Open("Scene1");
		Meet(Coin);
		Assert.Equal("starEffect", Object.FindObjectsOfType<ParticleSystem>().Single().gameObject.name);
		// After 51 frames the star effect has been removed.
		Frames(51);
		Assert.Empty(Object.FindObjectsOfType<ParticleSystem>());
		Meet(Enemy);
		Assert.Equal("electricEffect", Object.FindObjectsOfType<ParticleSystem>().Single().gameObject.name);
	}
}
