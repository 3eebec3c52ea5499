// The start: does the engine's part for the game's scripts. Loads the menu, then reads commands from
// standard input, one a line, until the input ends or the game quits; README.md lists them.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Invariant culture makes arguments such as "0.5" parse, and status figures print, with a dot
	/// on any machine locale.
	/// </summary>
	static readonly CultureInfo invariant = CultureInfo.InvariantCulture;
	static readonly string[] counted = { "left", "right", "up", "down", "fire", "touch", "wait", "destroy" };

	public static void Main()
	{
		Scenes.Register();
		PlayerLoop.Load(0);
		// Running two frames (0.04 s) lets the menu scripts run Start and print their first texts
		// before the first command is read.
		Run(2 * PlayerLoop.step);
		string line;
		while (!PlayerLoop.quit && (line = Console.ReadLine()) != null)
		{
			// Empty entries are dropped, so a blank line gives no words and is skipped without a
			// status line.
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (word.Length > 0)
			{
				string answer = Command(word);
				if (answer != null)
				{
					Console.WriteLine(answer);
				}
				if (!PlayerLoop.quit)
				{
					Status();
				}
			}
		}
		if (PlayerLoop.quit)
		{
			Console.WriteLine("-- the game quits");
		}
	}

	/// <summary>
	/// Does the command; returns a line to print when it can't be done here.
	/// </summary>
	static string Command(string[] word)
	{
		// Each argument after the command word becomes a float, or NaN when it cannot be parsed:
		// "left 0.5" gives [0.5] and "left x" gives [NaN].
		float[] number = word.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, invariant, out float n) ? n : float.NaN).ToArray();
		if (counted.Contains(word[0]) && (number.Length == 0 || number.Any(float.IsNaN)))
		{
			return "needs a number: " + string.Join(" ", word);
		}
		// Each of these is null when no active object in the scene carries that component, which
		// the cases below check before use.
		TopScoreList menu = Find<TopScoreList>();
		GameController waves = Find<GameController>();
		GameControllerCombat combat = Find<GameControllerCombat>();
		switch (word[0])
		{
			case "help":
			case "credit":
			case "play":
			case "play-mute":
				if (menu == null)
				{
					return "no menu in this scene";
				}
				if (word[0] == "help")
				{
					menu.DisplayHelp();
				}
				else if (word[0] == "credit")
				{
					menu.DisplayCredit();
				}
				else if (word[0] == "play")
				{
					menu.LoadScence();
				}
				else
				{
					menu.LoadScenceNoSound();
				}
				break;
			case "quit":
				ApplicationManager button = Find<ApplicationManager>();
				if (button == null)
				{
					return "no quit button in this scene";
				}
				button.Quit();
				return null;
			case "left":
				return Hold("Horizontal", -1, number[0]);
			case "right":
				return Hold("Horizontal", 1, number[0]);
			case "up":
				return Hold("Vertical", 1, number[0]);
			case "down":
				return Hold("Vertical", -1, number[0]);
			case "fire":
				// Fire1 stays held for number[0] seconds; Clear then lets go of every held button.
				Input.buttons.Add("Fire1");
				Run(number[0]);
				Input.buttons.Clear();
				return null;
			case "touch":
				// The second number is optional and defaults to 0, and the touch lasts one frame.
				Input.touches.Add(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(number[0], number.Length > 1 ? number[1] : 0) });
				Run(PlayerLoop.step);
				Input.touches.Clear();
				break;
			case "wait":
				Run(number[0]);
				return null;
			case "esc":
				Input.keysDown.Add(KeyCode.Escape);
				break;
			case "destroy":
			case "crash":
				if (waves == null && combat == null)
				{
					return "no stage in this scene";
				}
				if (word[0] == "destroy")
				{
					// What the game's collision script does when a shot hits a hazard.
					if (waves != null)
					{
						// The cast truncates, so "destroy 2.7" adds 2 points.
						waves.addScore((int)number[0]);
					}
					else
					{
						combat.addScore((int)number[0]);
					}
					// Prefabs are kept out of the object list, so only a spawned clone can be
					// found here, and only the first active one is removed.
					GameObject hazard = GameObject.FindWithTag("Hazard");
					if (hazard != null)
					{
						UnityEngine.Object.Destroy(hazard);
					}
				}
				else
				{
					// What it does when a hazard hits the ship: the hazard reports itself with no
					// points, so the ships shown follow. A hit the stage ignores leaves the ship.
					GameObject ship = GameObject.FindWithTag("Player");
					int ships = GameController.count;
					if (waves != null)
					{
						waves.GameOver();
						waves.addScore(0);
					}
					else
					{
						combat.GameOver();
						combat.addScore(0);
					}
					if (ship != null && GameController.count < ships)
					{
						UnityEngine.Object.Destroy(ship);
					}
				}
				break;
			case "leave":
				if (combat == null)
				{
					return "no combat stage in this scene";
				}
				GameControllerCombat.toLeave = true;
				break;
			default:
				return "unknown command: " + word[0];
		}
		// Cases that break out of the switch run two more frames so their effect reaches the
		// screen texts and the status line.
		Run(2 * PlayerLoop.step);
		return null;
	}

	static string Hold(string axis, float value, float seconds)
	{
		Input.axes[axis] = value;
		Run(seconds);
		Input.axes.Clear();
		return null;
	}

	/// <summary>
	/// Runs frames, printing each UI text when it changes.
	/// </summary>
	static void Run(float seconds)
	{
		// The frame count is seconds divided by the step, rounded: 0.5 s gives 25 frames, and a
		// zero or negative time gives none.
		for (int i = (int)Math.Round(seconds / PlayerLoop.step); i > 0 && !PlayerLoop.quit; i--)
		{
			PlayerLoop.Frame();
			// The keys are copied because the loop writes new values into the same dictionary.
			foreach (Component text in Scenes.texts.Keys.ToList())
			{
				// Null counts as empty, so a text going from null to "" prints nothing.
				string now = Scenes.Read(text) ?? "";
				if (now != (Scenes.texts[text] ?? ""))
				{
					Scenes.texts[text] = now;
					Console.WriteLine(text.gameObject.name + ": " + now);
				}
			}
		}
	}

	static T Find<T>() where T : Component =>
		PlayerLoop.objects.Where(o => o.activeSelf).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

	static void Status()
	{
		GameObject ship = GameObject.FindWithTag("Player");
		Vector3 p = ship == null ? default : ship.transform.position;
		string where = ship == null ? "none" : string.Format(invariant, "({0:0.00}, {1:0.00}, {2:0.00})", p.x, p.y, p.z);
		// Active objects with a Rigidbody are counted by name, giving output such as "1 Ship, 2
		// Asteroid0".
		var inPlay = PlayerLoop.objects.Where(o => o.activeSelf && o.GetComponent<Rigidbody>() != null)
			.GroupBy(o => o.name).Select(group => group.Count() + " " + group.Key);
		Console.WriteLine(string.Format(invariant, "[{0:0.00} s] ship {1}; in play: {2}", Time.time, where, string.Join(", ", inPlay)));
	}
}
