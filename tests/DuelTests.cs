/*
 * Plays whole duels through the console host and checks what is printed, saved and shown. The
 * cases are a tap after the signal, a tap too early, no tap, a loss with score saving, leaderboard
 * and ads, a hero unlocked at a score milestone, the result buttons and the rating prompt.
 */
using System;
using AnimationOrTween;
using UnityEngine;
using Xunit;

public class DuelTests : Play
{
	[Theory]
	[InlineData(0, true)]
	[InlineData(2, false)]
	public void TapAfterTheSignalWinsAndTheNextDuelLoads(int hints, bool hint)
	{
		Begin("en_US", ("Hints", hints));
		PlayerController hero = ToDuel();
		Until(() => hero.enemy.curState == EnemyController.State.ready);
		// This is one 0.02-second frame after the enemy's signal. The hint shows only if Hints is
		// not 2, which is the check EnemyController makes when it signals.
		Run("wait 0.02");
		Assert.Equal(hint, Shown("hint"));
		Run("tap");
		Until(() => hero.didWin);
		Assert.True(Shown("impact"));
		Assert.Contains("sound: gun", printed.ToString());
		Assert.Contains("sound: " + hero.enemy.sfxPlayer[2].clip.name, printed.ToString());
		Assert.Equal(1, PlayerPrefs.GetInt("Score"));
		Until(() => Shown("rightStat"));
		Assert.Equal("0.300s", hero.leftStat.text);
		Assert.Equal("0.040s", hero.rightStat.text);
		Assert.Equal(Color.green, hero.rightStat.color);

		// The win reloads the Game scene, so a fresh hero object replacing this one marks the next
		// duel, whose score label shows the streak of 1.
		Until(() => Find<PlayerController>("hero") != hero);
		Assert.Equal("1", Find<UILabel>("score").text);
	}

	[Fact]
	public void TapBeforeTheSignalLosesAtOnce()
	{
		Begin();
		PlayerController hero = ToDuel();
		Run("tap");
		Assert.Equal(PlayerController.State.end, hero.curState);
		Assert.Contains("sound: youlose", printed.ToString());
		Until(() => Shown("leftStat"));
		Assert.Equal("Early", hero.leftStat.text);
		Assert.Equal("0.300s", hero.rightStat.text);
		Animator scroll = Find<Animator>("scroll");
		Assert.True(scroll.GetBool("show"));
		Assert.False(scroll.GetBool("didWin"));
		Assert.Equal(0, scroll.GetInteger("Language"));
	}

	[Fact]
	public void NoTapInTimeLetsTheEnemyStrike()
	{
		Begin();
		PlayerController hero = ToDuel();
		Until(() => hero.curState == PlayerController.State.end);
		Assert.Equal(EnemyController.State.end, hero.enemy.curState);
		Assert.Contains("sound: Attack_" + hero.enemy.GetComponent<Animator>().runtimeAnimatorController.name, printed.ToString());
		Until(() => Shown("rightStat"));
		Assert.StartsWith("0.3", hero.rightStat.text);
		Assert.Equal(Color.red, hero.rightStat.color);
	}

	[Fact]
	public void LossTauntsSavesAndReportsTheScoreThenShowsAds()
	{
		Begin("ru_RU", ("Score", 3), ("Highscore", 2));
		// A non-empty PLAYGAMES_PLAYER makes PlayGamesPlatform's sign-in succeed, so the reported
		// score is kept and later listed on the leaderboard.
		Environment.SetEnvironmentVariable("PLAYGAMES_PLAYER", "Ann");
		Run("showLeaderBoard");
		PlayerController hero = ToDuel();
		hero.showInter = true;
		Run("tap");
		Until(() => Shown("leftButtons"));
		Assert.True(Shown("bubbleR"));
		Assert.Matches(@"\p{IsCyrillic}", hero.rightBubble.text);
		Assert.Equal(2, Find<Animator>("scroll").GetInteger("Language"));
		// A loss on a streak of 3 over a best of 2 raises Highscore to 3, keeps the streak as
		// SavedScore and resets Score to 0.
		Assert.Equal((3, 3, 0), (PlayerPrefs.GetInt("Highscore"), PlayerPrefs.GetInt("SavedScore"), PlayerPrefs.GetInt("Score")));
		Assert.Equal(("3", "3"), (hero.bestL.text, hero.curL.text));
		string shown = printed.ToString();
		// The banner must be printed before the interstitial is shown.
		Assert.InRange(shown.IndexOf("ad: banner"), 0, shown.IndexOf("ad: interstitial shown"));

		Run("goMenu", "showLeaderBoard");
		Assert.Contains("leaderboard LEADERBOARD_ID_PLACEHOLDER: 3", printed.ToString());
	}

	[Theory]
	[InlineData(4, "Chanter_N", Direction.Forward)]
	[InlineData(5, "", Direction.Toggle)]
	public void BeatingTheHighscoreAtAMilestoneUnlocksItsHero(int score, string portrait, Direction played)
	{
		Begin("en_US", ("Score", score), ("Highscore", score));
		PlayerController hero = ToDuel();
		TapOnSignal(hero);
		Assert.True(hero.didWin);
		Assert.Equal(portrait, hero.portraitUnlock.spriteName);
		Assert.Equal(played, hero.unlock.direction);
	}

	[Theory]
	[InlineData("goAgain", "Game")]
	[InlineData("goSelect", "PlayerSelect")]
	[InlineData("goMenu", "MainMenu")]
	public void ResultButtonsRemoveTheBannerAndLoadTheirScene(string button, string scene)
	{
		Begin();
		ToDuel();
		Run("tap");
		Until(() => Shown("leftButtons"));
		Run(button);
		Assert.Contains("ad: banner removed" + Environment.NewLine + "scene: " + scene, printed.ToString());
		Assert.Equal(scene, Engine.scene);
	}

	[Fact]
	public void RatingPromptShowsUntilRated()
	{
		Begin();
		ToDuel();
		// One call need not show the prompt, so showRating is repeated until it appears. After
		// Rate, a hundred more calls leave it hidden.
		Until(() => { Run("showRating"); return Shown("ratingPrompt"); });
		Run("Later");
		Assert.False(Shown("ratingPrompt"));
		Until(() => { Run("showRating"); return Shown("ratingPrompt"); });
		Run("Rate");
		Assert.Contains("url: market://details?id=com.example.duel", printed.ToString());
		Assert.False(Shown("ratingPrompt"));
		Assert.Equal(1, PlayerPrefs.GetInt("hasRated"));
		for (int i = 0; i < 100; i++) Run("showRating");
		Assert.False(Shown("ratingPrompt"));
	}
}
