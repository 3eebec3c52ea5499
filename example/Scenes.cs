// The host's part: builds the game's three scenes in code, with the objects and Inspector values that
// the scripts need, where Unity would load them from its scene files.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// The loaded scene's UI texts, each with the text last shown.
	/// </summary>
	public static readonly Dictionary<Component, string> texts = new Dictionary<Component, string>();

	public static void Register()
	{
		PlayerLoop.Register(0, "android_ui", Menu);
		PlayerLoop.Register(1, "android_play_game", Waves);
		PlayerLoop.Register(2, null, Combat);
	}

	public static string Read(Component text) => text is Text ui ? ui.text : ((GUIText)text).text;

	static void Menu()
	{
		Loaded("0 android_ui");
		Camera camera = Add<Camera>("Main Camera");
		camera.gameObject.AddComponent<Resolution>().Cam1 = camera;
		TopScoreList menu = Add<TopScoreList>("Menu");
		menu.TopScore = Label<Text>("TopScore");
		menu.TopScore.text = texts[menu.TopScore] = "Top Score:";
		menu.HelpText = Label<GUIText>("HelpText");
		menu.CreditText = Label<GUIText>("CreditText");
		menu.VerText = Label<Text>("VerText");
		menu.version = "Version 1.0";
		Add<ApplicationManager>("QuitButton");
	}

	static void Waves()
	{
		Loaded("1 android_play_game");
		Ship();
		GameController game = Add<GameController>("GameController");
		game.scoreText = Label<Text>("ScoreText");
		game.restartText = Label<Text>("RestartText");
		game.levelText = Label<Text>("LevelText");
		game.gameOverText = Label<Text>("GameOverText");
		game.screen1 = new GameObject("Screen1");
		game.screen2 = new GameObject("Screen2");
		game.hazards = Enumerable.Range(0, 10).Select(Hazard).ToArray();
		game.spawnValue = new Vector3(6, 0, 16);
		game.hazardCount = 20;
		game.startWait = 1;
		game.waveWait = 4;
		Add<TouchAdj>("TouchAdj");
	}

	static void Combat()
	{
		Loaded("2 (combat stage)");
		Ship();
		GameControllerCombat combat = Add<GameControllerCombat>("GameControllerCombat");
		combat.scoreText = Label<Text>("ScoreText");
		combat.restartText = Label<Text>("RestartText");
		combat.levelText = Label<Text>("LevelText");
		combat.gameOverText = Label<Text>("GameOverText");
		combat.Leave = Add<LeaveScence>("Leave").gameObject;
		combat.Leave.SetActive(false);
		combat.hazards = Enumerable.Range(0, 8).Select(Boss).ToArray();
		combat.hazardCount = 1;
		combat.waveWait = 2;
	}

	/// <summary>
	/// The stand-in has no child objects, so the three shot spawn points stay in front of the
	/// ship's start.
	/// </summary>
	static void Ship()
	{
		GameObject ship = new GameObject("Ship") { tag = "Player" };
		ship.AddComponent<Rigidbody>();
		ship.AddComponent<Renderer>();
		ship.AddComponent<AudioSource>();
		PlayerController player = ship.AddComponent<PlayerController>();
		player.speed = 10;
		player.tilt = 4;
		player.fireRate = 0.25f;
		player.boundary = new Boundary { xMin = -6, xMax = 6, zMin = -4, zMax = 8 };
		player.shot = new[] { Prefab("Bolt", "Shot", 20), Prefab("Laser", "Shot", 20) };
		player.shotSpawn = new[] { Spawn(0, 1.2f), Spawn(-0.5f, 1), Spawn(0.5f, 1) };
	}

	static Transform Spawn(float x, float z)
	{
		Transform spawn = new GameObject("ShotSpawn").transform;
		spawn.position = new Vector3(x, 0, z);
		return spawn;
	}

	/// <summary>
	/// Indexes 0 to 2 are asteroids, the rest enemy ships with one of the three wave weapons.
	/// </summary>
	static GameObject Hazard(int index)
	{
		GameObject hazard = Prefab((index < 3 ? "Asteroid" : "Enemy") + index, "Hazard", 0);
		if (index < 3)
		{
			hazard.AddComponent<RandomRotator>().tumble = 5;
		}
		else if (index < 6)
		{
			hazard.AddComponent<EnemyWeaponController>();
		}
		else if (index < 8)
		{
			hazard.AddComponent<EnemyWeaponContro>();
		}
		else
		{
			hazard.AddComponent<EnemyWeap3Shot>();
		}
		return hazard;
	}

	static GameObject Boss(int index)
	{
		GameObject boss = Prefab("Boss" + index, "Hazard", -0.5f);
		if (index % 2 == 0)
		{
			boss.AddComponent<TurnCollision>();
		}
		else
		{
			boss.AddComponent<TurnCollisionOneShot>();
		}
		return boss;
	}

	/// <summary>
	/// Out of the scene until Instantiate puts a clone in.
	/// </summary>
	static GameObject Prefab(string name, string tag, float speed)
	{
		GameObject prefab = new GameObject(name) { tag = tag };
		prefab.AddComponent<Rigidbody>();
		prefab.AddComponent<Mover>().speed = speed;
		PlayerLoop.objects.Remove(prefab);
		return prefab;
	}

	static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	static T Label<T>(string name) where T : Component, new()
	{
		T text = Add<T>(name);
		texts[text] = null;
		return text;
	}

	static void Loaded(string scene)
	{
		Console.WriteLine("-- scene " + scene);
		texts.Clear();
	}
}
