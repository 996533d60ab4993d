using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example afresh at the main menu: saved settings as given, no player signed in, what it prints kept.</summary>
public abstract class Play
{
	protected readonly StringWriter printed = new StringWriter();

	protected void Begin(string lang = "en_US", params (string key, int value)[] prefs)
	{
		// The stats are formatted in the process's culture, which a test's LANG does not change.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Environment.SetEnvironmentVariable("LANG", lang);
		Environment.SetEnvironmentVariable("PLAYGAMES_PLAYER", null);
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "duel-tests-prefs.txt"));
		PlayerPrefs.DeleteAll();
		foreach ((string key, int value) in prefs) PlayerPrefs.SetInt(key, value);
		Engine.output = printed;
		Host.Start();
	}

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands) Host.Run(command);
	}

	/// <summary>Frame by frame until the condition holds.</summary>
	protected static void Until(Func<bool> condition)
	{
		for (int frame = 0; !condition(); frame++)
		{
			Assert.True(frame < 1000, "never came");
			Host.Run("wait 0.02");
		}
	}

	protected static T Find<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
	protected static bool Shown(string name) { return GameObject.Find(name) != null; }

	/// <summary>Main menu, Hunter, ready: the duel.</summary>
	protected static PlayerController ToDuel()
	{
		Run("onStart", "click Hunter", "click Ready");
		return Find<PlayerController>("hero");
	}

	protected static void TapOnSignal(PlayerController hero)
	{
		Until(() => hero.enemy.curState == EnemyController.State.ready);
		Run("tap");
		Until(() => hero.curState == PlayerController.State.end);
	}
}
