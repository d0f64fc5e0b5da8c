/*
 * Edge cases of rules the jobs depend on: where speed bands change and stop rising, what a second
 * hit after death does, and when the full coin set is due again.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Rules the jobs rest on, at their edges.</summary>
public class RuleTests : GameTest
{
	[Fact]
	public void Speed_keeps_the_last_band_on_an_exact_multiple_and_stops_rising_at_the_top()
	{
		Open("Scene1");
		var background = One<ScrollingScriptFull>();
		var glacier = One<ScrollingScriptGlacier>();
		// 5000 is applied on a frame while alive; then hp 0 and 6000 leave the speeds at 7.25 and
		// 3.
		ScrollingScriptFull.score = 5000;
		Frames(1);
		HealthScript.hp = 0;
		ScrollingScriptFull.score = 6000;
		Frames(1);
		Assert.Equal((7.25f, 3f), (background.speed.x, glacier.speed.x));
		ScrollingScriptFull.score = 17500;
		Frames(1);
		Assert.Equal(5f, glacier.speed.x);
		ScrollingScriptFull.score = 500000;
		Frames(1);
		// Far past the last band the speeds stay at 18.5 and 8.
		Assert.Equal((18.5f, 8f), (background.speed.x, glacier.speed.x));
	}

	[Fact]
	public void A_hit_while_dead_plays_no_second_killed_sound_and_finds_the_ad_used_up()
	{
		Open("Scene1");
		Meet(Enemy);
		Meet(Enemy);
		// A hit while dead still explodes, but the killed sound plays only once and the ad is
		// already used.
		Assert.Single(lines, "sound killedSound");
		Assert.Equal(2, lines.Count(l => l == "sound explosionSound"));
		Assert.Contains("Interstitial is not ready yet.", lines);
	}

	[Fact]
	public void The_full_coin_set_comes_back_each_time_the_score_reaches_a_multiple_of_7000()
	{
		Open("Scene1");
		Frames(60);
		// The set is cleared once spawned; a score of 6999 plus one frame's point reaches 7000 and
		// makes it due again.
		Assert.False(GenerateCoins.LogicSetDue);
		ScrollingScriptFull.score = 6999;
		Frames(1);
		Assert.True(GenerateCoins.LogicSetDue);
	}
}
