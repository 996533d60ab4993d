/*
 * Drives the main menu scene. Start activates Play Games, restores a saved hint level into one of
 * three toggles, picks a UI language with matching button sprites, and starts looping menu music
 * through a shared sound component. Button handlers play a click and then load player select,
 * quit, open options or error windows, show a leaderboard after sign-in, or save the hint level.
 * The click source is set only in Start, when the sound component is found, and every handler
 * plays it.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{


	sfx soundPlayer;
	AudioSource click;
	public UIButton start;
	public UIButton champions;
	public UIButton options;
	public UIButton quit;
	public UIToggle first;
	public UIToggle second;
	public UIToggle third;
	public GameObject errorWindow;
	public GameObject optionWindow;
	public SystemLanguage languageOverride = SystemLanguage.English;
	Sprite iPad;
	public UI2DSprite mainBG;

	void OnGUI()
	{

	}
	// Use this for initialization
	void Start()
	{
		PlayGamesPlatform.Activate();
		// GetInt returns 0 for an unset key, so a first run checks the first toggle; values
		// outside 0–2 check none.
		switch (PlayerPrefs.GetInt("Hints"))
		{
			case 0:
				first.value = true;
				break;
			case 1:
				second.value = true;
				break;
			case 2:
				third.value = true;
				break;

		}


		AudioSource menuAudio;


		// English means "no override": only then is the device language used, so an inspector
		// value such as Russian beats the device setting.
		if (languageOverride.ToString() == "English")
		{
			languageOverride = Application.systemLanguage;
		}
		Localization.language = languageOverride.ToString();
		switch (languageOverride.ToString())
		{


			case "Chinese":
				start.normalSprite = "Start_N_ZH";
				start.pressedSprite = "Start_A_ZH";
				champions.normalSprite = "Champions_N_ZH";
				champions.pressedSprite = "Champions_A_ZH";
				options.normalSprite = "Options_N_ZH";
				options.pressedSprite = "Options_A_ZH";
				quit.normalSprite = "Quit_N_ZH";
				quit.pressedSprite = "Quit_A_ZH";
				break;
			case "Russian":
				start.normalSprite = "Start_N_RUS";
				start.pressedSprite = "Start_A_RUS";
				champions.normalSprite = "Champions_N_RUS";
				champions.pressedSprite = "Champions_A_RUS";
				options.normalSprite = "Options_N_RUS";
				options.pressedSprite = "Options_A_RUS";
				quit.normalSprite = "Quit_N_RUS";
				quit.pressedSprite = "Quit_A_RUS";
				break;
			// Any language besides Chinese and Russian shows English text and keeps the default
			// sprites.
			default:
				Localization.language = "English";
				break;
		}

		soundPlayer = GameObject.Find("_HoldAll").GetComponent<sfx>();
		if (soundPlayer)
		{
			click = soundPlayer.loadSound((AudioClip)Resources.Load("SFX/click", typeof(AudioClip)), "Sfx");


			// Skipping when the Background group is playing stops a second music track from
			// stacking on one already running.
			if (!soundPlayer.isGroupPlaying("Background"))
			{
				menuAudio = soundPlayer.loadSound(soundPlayer.menuMusic, "Background");
				menuAudio.loop = true;
				menuAudio.Play();
			}
		}


	}


	public void showLeaderBoard()
	{
		click.Play();
		if (Social.localUser.authenticated)
		{
			((PlayGamesPlatform)Social.Active).ShowLeaderboardUI("LEADERBOARD_ID_PLACEHOLDER");
		}
		else
		{
			Social.localUser.Authenticate((bool success) =>
			{
				if (success)
				{
					((PlayGamesPlatform)Social.Active).ShowLeaderboardUI("LEADERBOARD_ID_PLACEHOLDER");
				}
				else
				{
					// The options and error windows are kept mutually exclusive here and in
					// onOptions.
					if (optionWindow.activeSelf == true)
					{
						optionWindow.SetActive(false);
					}
					errorWindow.SetActive(true);
				}

			});
		}
	}
	public void onStart()
	{
		click.Play();

		Application.LoadLevel("PlayerSelect");

	}
	public void onOptions()
	{
		click.Play();
		if (errorWindow.activeSelf == true)
		{
			errorWindow.SetActive(false);
		}
		optionWindow.SetActive(true);
	}
	public void onQuit()
	{
		click.Play();

		Application.Quit();

	}
	public void closeError()
	{
		click.Play();
		errorWindow.SetActive(false);
	}
	public void onSave()
	{
		click.Play();
		// The checks run in order, so if several toggles are on, the last one wins; with none on,
		// the saved value stays unchanged.
		if (first.value == true)
		{
			PlayerPrefs.SetInt("Hints", 0);
		}
		if (second.value == true)
		{
			PlayerPrefs.SetInt("Hints", 1);
		}
		if (third.value == true)
		{
			PlayerPrefs.SetInt("Hints", 2);

		}
		optionWindow.SetActive(false);
	}

}
