using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts, the loop and PlayerPrefs share static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from a fresh scene of the start's builders, as a run of the game reaches it.
/// </summary>
static class Play
{
	public const string TopScoreKey = "Sp_Hi_Scodiem";
	public const int Empty = 9;

	static Play()
	{
		Scenes.Register();
		PlayerLoop.Register(Empty, null, () => { });
	}

	/// <summary>
	/// Level 1 is a fresh game; a higher level is carried over with that score and 4 ships.
	/// </summary>
	public static void Fresh(int scene, int level = 1, int score = 0)
	{
		Input.buttons.Clear();
		Input.axes.Clear();
		Input.touches.Clear();
		PlayerLoop.quit = false;
		Application.systemLanguage = SystemLanguage.English;
		PlayerController.keepWeapon = false;
		GameController.firstState = level > 1;
		GameController.lev = level;
		GameController.score = score;
		GameController.count = 4;
		PlayerLoop.Load(scene);
		PlayerLoop.Run(2 * PlayerLoop.step);
	}

	public static T Find<T>() where T : Component =>
		PlayerLoop.objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

	public static string Shown(string name)
	{
		GameObject label = PlayerLoop.objects.Find(o => o.name == name);
		return Scenes.Read((Component)label.GetComponent<Text>() ?? label.GetComponent<GUIText>());
	}

	/// <summary>
	/// Runs until the wave's message shows, at most a minute.
	/// </summary>
	public static string Message()
	{
		for (int i = 0; i < 3000 && string.IsNullOrEmpty(Shown("GameOverText")); i++)
		{
			PlayerLoop.Frame();
		}
		return Shown("GameOverText");
	}

	public static GameObject[] Tagged(string tag) => PlayerLoop.objects.Where(o => o.tag == tag).ToArray();
}
