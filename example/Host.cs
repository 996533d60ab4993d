// The start: a console host doing the engine's part for the game's scripts. It loads the scenes,
// runs the frames, feeds the player's commands and prints what the screen shows whenever it changes.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using AnimationOrTween;
using UnityEngine;

public static class Host
{
	static string shown;
	static bool loaded;

	public static void Main()
	{
		Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Run(line);
	}

	public static void Start()
	{
		Engine.Reset();
		Engine.buildScene = name =>
		{
			Scenes.Build(name);
			loaded = true;
		};
		Engine.Load("MainMenu");
		Step();
		shown = null;
		Show();
	}

	/// <summary>One command: a public method of the scene's scripts, toggle, click, tap, escape, wait or look.</summary>
	public static void Run(string line)
	{
		string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string arg = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "look":
				shown = null;
				break;
			case "tap":
				Engine.tap = true;
				Step();
				break;
			case "escape":
				Engine.escape = true;
				Step();
				break;
			case "click":
				Engine.click = arg;
				Step();
				break;
			case "toggle":
				UIToggle toggle = GameObject.Find(arg)?.GetComponent<UIToggle>();
				if (toggle == null)
				{
					Engine.Say("no toggle " + arg + " is shown");
					return;
				}
				toggle.value = true;
				Step();
				break;
			case "wait":
				// Stops early when the screen changes, so that the player can answer it.
				string before = Screen();
				float end = Time.time + float.Parse(arg, CultureInfo.InvariantCulture);
				while (Time.time < end - Time.deltaTime / 2 && !Engine.quit && Screen() == before) Step();
				break;
			default:
				BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
				var button = Engine.All<MonoBehaviour>().Select(b => (script: b, method: b.GetType().GetMethod(words[0], flags, null, Type.EmptyTypes, null))).FirstOrDefault(b => b.method != null);
				if (button.method == null)
				{
					Engine.Say("no such command: " + words[0]);
					return;
				}
				button.method.Invoke(button.script, BindingFlags.DoNotWrapExceptions, null, null, null);
				Step();
				break;
		}
		Show();
	}

	/// <summary>One frame; a scene loaded at its end shows after its own first frame.</summary>
	static void Step()
	{
		loaded = false;
		Engine.Frame();
		if (loaded) Step();
	}

	/// <summary>The active objects with what they show, then the IMGUI controls drawn.</summary>
	public static string Screen()
	{
		StringBuilder text = new StringBuilder("[" + Engine.scene + "]\n");
		foreach (GameObject obj in Engine.All<Component>().Select(c => c.gameObject).Distinct())
		{
			string shows = string.Join(", ", obj.GetComponents<Component>().Select(Describe).Where(s => s != null));
			if (shows != "") text.Append("  " + obj.name + ": " + shows + "\n");
		}
		if (Engine.drawn.Count > 0)
		{
			text.Append("  gui: " + string.Join(", ", Engine.drawn) + "\n");
			string focus = GUI.GetNameOfFocusedControl();
			if (focus != null) text.Append("  focus: " + focus + "\n");
		}
		return text.ToString();
	}

	static string Describe(Component component)
	{
		switch (component)
		{
			case UILabel label:
				string colour = label.color.Equals(Color.red) ? " (red)" : label.color.Equals(Color.green) ? " (green)" : "";
				return "\"" + Regex.Replace(label.text, @"\[/?\w*\]", "") + "\"" + colour;
			case UISprite sprite:
				return string.IsNullOrEmpty(sprite.spriteName) ? null : "sprite " + sprite.spriteName;
			case UIButton button:
				return "button " + button.normalSprite;
			case UIToggle toggle:
				return toggle.value ? "on" : "off";
			case UITweener tween:
				return tween.direction == Direction.Forward ? "played forward" : null;
			case Animator anim when anim.runtimeAnimatorController:
				return anim.runtimeAnimatorController.name + " State " + anim.GetInteger("State") + (anim.GetBool("isWinner") ? " winner" : "");
			case Animator anim when anim.GetBool("show"):
				return "shows " + (anim.GetBool("didWin") ? "win" : "loss") + ", language " + anim.GetInteger("Language");
			default:
				return null;
		}
	}

	static void Show()
	{
		string now = Screen();
		if (now == shown) return;
		shown = now;
		Engine.Say(now.TrimEnd());
	}
}
