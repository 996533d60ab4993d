/*
 * Drives the game through the helpers in Play: Begin resets the settings and environment and
 * starts the host, Run feeds commands in order, and the assertions read the scene objects, the
 * printed log, the drawn controls and PlayerPrefs. The tests cover menu localisation, music,
 * saving options, the leaderboard sign-in check, and hero selection up to the duel.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Theory]
	[InlineData("ru_RU", 2, "third", "Start_N_RUS", "Russian", "LANG/RUS/Ready_N")]
	[InlineData("zh_CN", 1, "second", "Start_N_ZH", "Chinese", "LANG/ZH/Ready_N")]
	[InlineData("pt_BR", -1, "first", "Start_N", "English", null)]
	public void ScreensFollowTheLanguageAndTheSavedHints(string lang, int hints, string toggle, string startSprite, string language, string readyTexture)
	{
		// A negative hints value saves no Hints key at all, so the pt_BR row checks the defaults:
		// first toggle, English, and the plain Ready texture.
		Begin(lang, hints < 0 ? new (string, int)[0] : new[] { ("Hints", hints) });
		Run("onOptions");
		Assert.True(Find<UIToggle>(toggle).value);
		Assert.Equal(startSprite, Find<UIButton>("start").normalSprite);
		Assert.Equal(language, Localization.language);

		Run("onStart");
		Texture2D ready = Find<PlayerSelect>("PlayerSelect").startButton.normal.background;
		// A null readyTexture means no localised resource is expected, so only the default
		// texture's name is checked.
		if (readyTexture == null) Assert.Equal("Ready", ready.name);
		else Assert.Same(Resources.Load(readyTexture, typeof(Texture2D)), ready);
	}

	[Fact]
	public void MusicStartsOnceAndPlaysOnBackToTheMenu()
	{
		Begin();
		Run("onStart", "escape");
		Assert.Equal("MainMenu", Engine.scene);
		// The log must hold one menu sound even though escape returns to the menu, so the music is
		// not restarted.
		Assert.Single(Regex.Matches(printed.ToString(), "sound: Menu"));
		Assert.Single(Find<sfx>("_HoldAll").audioGroups[1].source, s => s.isPlaying);
	}

	[Fact]
	public void OptionsSaveTheChosenHintsAndCloseTheWindow()
	{
		Begin();
		Run("showLeaderBoard", "onOptions");
		Assert.False(Shown("errorWindow"));
		Run("toggle second");
		Assert.False(Find<UIToggle>("first").value);
		Run("onSave");
		Assert.Equal(1, PlayerPrefs.GetInt("Hints"));
		Assert.False(Shown("optionWindow"));

		// Host.Start without Begin keeps the saved PlayerPrefs, so reopening options shows whether
		// the chosen hint survived.
		Host.Start();
		Run("onOptions");
		Assert.True(Find<UIToggle>("second").value);
	}

	[Fact]
	public void LeaderboardNeedsASignedInPlayer()
	{
		Begin();
		Run("onOptions", "showLeaderBoard");
		Assert.True(Shown("errorWindow"));
		Assert.False(Shown("optionWindow"));
		Run("closeError");
		Assert.False(Shown("errorWindow"));

		// Begin clears this variable, so setting it here is what lets the second leaderboard
		// request through.
		Environment.SetEnvironmentVariable("PLAYGAMES_PLAYER", "Ann");
		Run("showLeaderBoard");
		Assert.Contains("leaderboard LEADERBOARD_ID_PLACEHOLDER", printed.ToString());
		Assert.Equal(4, Regex.Matches(printed.ToString(), "sound: click").Count);
	}

	[Fact]
	public void StartOpensHeroSelectAndQuitEnds()
	{
		Begin();
		Run("onStart");
		Assert.Equal("PlayerSelect", Engine.scene);
		Host.Start();
		Run("onQuit");
		Assert.True(Engine.quit);
		// The log is not cleared by Host.Start, so both clicks from before and after the restart
		// are counted.
		Assert.Equal(2, Regex.Matches(printed.ToString(), "sound: click").Count);
	}

	[Fact]
	public void LockedHeroOnlyTakesFocus()
	{
		// With a highscore of 4 Chanter is still locked, while the theory below opens it at 5.
		Begin("en_US", ("Highscore", 4), ("PlayerSelect", 1));
		Run("onStart", "click Chanter");
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerSelect"));
		Assert.Equal("Chanter", GUI.GetNameOfFocusedControl());
		Assert.DoesNotContain("button Ready", Engine.drawn);
		Assert.Contains("button Chanter (Chanter_Locked)", Engine.drawn);
		Assert.Single(Regex.Matches(printed.ToString(), "sound: click"));
	}

	[Theory]
	[InlineData(5, "Chanter", 0)]
	[InlineData(0, "Hunter", 1)]
	public void OpenHeroIsSavedAndReadyStartsTheDuel(int highscore, string hero, int index)
	{
		// The saved selection of 7 must be overwritten with the chosen hero's index.
		Begin("en_US", ("Highscore", highscore), ("PlayerSelect", 7));
		Run("onStart", "click " + hero);
		Assert.Equal(index, PlayerPrefs.GetInt("PlayerSelect"));
		Assert.Contains("box " + hero, Engine.drawn);
		Assert.Contains("button " + hero, Engine.drawn);

		Run("click Ready");
		Assert.Contains("sound: ready", printed.ToString());
		Assert.False(Find<sfx>("_HoldAll").isGroupPlaying("Background"));
		Assert.Equal("Game", Engine.scene);
		Assert.Equal(hero, Find<Animator>("hero").runtimeAnimatorController.name);
	}

	[Fact]
	public void RandomSavesAnOpenHeroOfTheFirstFive()
	{
		Begin("en_US", ("PlayerSelect", 7));
		Run("onStart");
		// Forty tries make a random pick outside 1 to 2 likely to show up.
		for (int i = 0; i < 40; i++)
		{
			Run("click Random");
			Assert.InRange(PlayerPrefs.GetInt("PlayerSelect"), 1, 2);
		}
		Assert.Contains("box Random", Engine.drawn);
		Assert.Contains("button Ready", Engine.drawn);
	}
}
