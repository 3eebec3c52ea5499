/*
 * Runs the three real scene builders through Play.Fresh and checks what the player sees with
 * Play.Shown, which reads a label's text. PlayerPrefs are static and kept in memory, so each test
 * that checks the top score sets TopScoreKey before loading. Scene changes requested by the
 * scripts take effect at the end of a Frame, so a test runs at least one frame before looking for
 * the next scene's objects.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MenuShowsTopScoreTogglesHelpAndPlaysWithoutSound()
	{
		PlayerPrefs.SetInt(Play.TopScoreKey, 77);
		Screen.width = 1080;
		// Screen values are set before the load. The test expects font size 30 for 1080×2340.
		Screen.height = 2340;
		Play.Fresh(0);
		TopScoreList menu = Play.Find<TopScoreList>();
		Assert.Equal("Top Score: 77", Play.Shown("TopScore"));
		Assert.Equal(30, menu.HelpText.fontSize);
		menu.DisplayHelp();
		Assert.StartsWith("D-PAD/GAMEPAD", Play.Shown("HelpText"));
		Assert.Equal("Version 1.0", Play.Shown("VerText"));
		// DisplayHelp toggles: the second call empties the help text.
		menu.DisplayHelp();
		Assert.Equal("", Play.Shown("HelpText"));
		menu.DisplayCredit();
		Assert.StartsWith("CREDITS:", Play.Shown("CreditText"));
		menu.LoadScenceNoSound();
		// The waves scene is built at the end of the first frame, and the second frame starts its
		// scripts.
		PlayerLoop.Run(2 * PlayerLoop.step);
		Assert.Equal(0, AudioListener.volume);
		Assert.NotNull(Play.Find<GameController>());
	}

	[Fact]
	public void EscapeAndTheQuitButtonEndTheGame()
	{
		Play.Fresh(0);
		// keysDown is cleared at the end of every Frame, so Escape counts for this one frame only.
		Input.keysDown.Add(KeyCode.Escape);
		PlayerLoop.Frame();
		Assert.True(PlayerLoop.quit);
		Play.Fresh(0);
		Play.Find<ApplicationManager>().Quit();
		Assert.True(PlayerLoop.quit);
	}

	[Theory]
	[InlineData(1920, 1080)]
	[InlineData(1080, 1920)]
	public void ResolutionSetsTheCameraAspect(int width, int height)
	{
		Screen.currentResolution = new UnityEngine.Resolution { width = width, height = height };
		Play.Fresh(0);
		// Landscape and portrait resolutions both give 1920/1080 ≈ 1.778.
		Assert.Equal(1920f / 1080f, Play.Find<Camera>().aspect, 3);
	}
}

public class WaveTests
{
	[Fact]
	public void AFreshGameSpawnsTheLevelsHazardsAndLevelsUp()
	{
		// A score of 300 is passed in but "Score: 0" is expected, so a level-1 start discards it.
		Play.Fresh(1, 1, 300);
		Assert.Equal("Level: 1", Play.Shown("LevelText"));
		Assert.Equal("Score: 0", Play.Shown("ScoreText"));
		Assert.Equal("Ship: 4", Play.Shown("RestartText"));
		PlayerLoop.Run(10);
		GameObject[] hazards = Play.Tagged("Hazard");
		Assert.NotEmpty(hazards);
		// At level 1 only the three asteroids and Enemy3 may appear, all moving at z speed -1.5.
		Assert.All(hazards, h => Assert.Contains(h.name, new[] { "Asteroid0", "Asteroid1", "Asteroid2", "Enemy3" }));
		Assert.All(hazards, h => Assert.Equal(-1.5f, h.GetComponent<Rigidbody>().velocity.z, 3));
		GameController game = Play.Find<GameController>();
		for (int i = 0; i < 19; i++)
		{
			game.addScore(10);
		}
		// 19 kills of 10 points out of hazardCount 20 gives 95%.
		Assert.Equal("Destruction: 95%.\nGood! Level 2", Play.Message());
		Assert.Equal("Score: 190", Play.Shown("ScoreText"));
	}

	[Theory]
	[InlineData(20, 10, "Destruction: 100%.\nExcellent! Level 2\nExtra Ship!", 5)]
	[InlineData(18, 10, "Destruction: 90%. Need: 5% more.\nDestroy more! Same Level.", 4)]
	[InlineData(20, 5, "Destruction: 0%. Need: 95% more.\nDestroy more! Same Level.", 4)]
	public void TheWavesShareDecidesTheLevel(int kills, int points, string message, int ships)
	{
		Play.Fresh(1);
		GameController game = Play.Find<GameController>();
		for (int i = 0; i < kills; i++)
		{
			game.addScore(points);
		}
		Assert.Equal(message, Play.Message());
		Assert.Equal(ships, GameController.count);
	}

	[Fact]
	public void Level8SpawnsHazards3And4AtItsSpeedAndRate()
	{
		Play.Fresh(1, 8);
		PlayerLoop.Run(20);
		GameObject[] hazards = Play.Tagged("Hazard");
		// Distinct names sorted must be exactly Enemy3 and Enemy4.
		Assert.Equal(new[] { "Enemy3", "Enemy4" }, hazards.Select(h => h.name).Distinct().OrderBy(n => n));
		Assert.All(hazards, h => Assert.Equal(-2f, h.GetComponent<Rigidbody>().velocity.z));
		Assert.All(hazards, h => Assert.Equal(1f, h.GetComponent<EnemyWeaponController>().fireRate));
	}

	[Fact]
	public void PassingIntoLevel4LoadsTheCombatStage()
	{
		Play.Fresh(1, 3);
		GameController game = Play.Find<GameController>();
		for (int i = 0; i < 20; i++)
		{
			game.addScore(10);
		}
		Assert.Contains("Level 4", Play.Message());
		// Roughly three seconds after the message, the combat stage has been built.
		PlayerLoop.Run(3.1f);
		Assert.Equal("Combat", Play.Shown("LevelText"));
	}

	[Fact]
	public void Level33WinsSavesTheTopScoreAndReturnsToTheMenu()
	{
		PlayerPrefs.SetInt(Play.TopScoreKey, 0);
		// Level 33 wins within Fresh's two frames, saving 500 over the top score of 0.
		Play.Fresh(1, 33, 500);
		Assert.Equal("Congratulation! You won!", Play.Shown("GameOverText"));
		Assert.Equal(500, PlayerPrefs.GetInt(Play.TopScoreKey));
		PlayerLoop.Run(4);
		Assert.NotNull(Play.Find<TopScoreList>());
	}

	[Theory]
	[InlineData(1000, 1000)]
	[InlineData(10, 50)]
	public void ACrashCostsOneShipPer4SecondsAndTheLastSavesOnlyABeatenTopScore(int top, int saved)
	{
		PlayerPrefs.SetInt(Play.TopScoreKey, top);
		Play.Fresh(1, 2, 50);
		GameController game = Play.Find<GameController>();
		GameController.count = 2;
		game.GameOver();
		// A crash with ships left shows two Player-tagged objects right after it.
		Assert.Equal(2, Play.Tagged("Player").Length);
		PlayerLoop.Run(3.9f);
		// A second crash within 3.9 s leaves count at 1, so it takes no ship.
		game.GameOver();
		Assert.Equal(1, GameController.count);
		PlayerLoop.Run(0.2f);
		// Once 4.1 s have passed, this crash ends the game. The saved value is the score of 50
		// only when it beats the stored top score.
		game.GameOver();
		Assert.Equal("Game Over !", Play.Shown("GameOverText"));
		Assert.Equal(saved, PlayerPrefs.GetInt(Play.TopScoreKey));
		PlayerLoop.Run(4);
		Assert.NotNull(Play.Find<TopScoreList>());
		Assert.False(GameController.firstState);
	}

	[Fact]
	public void EscapeSavesABeatenTopScoreAndReturnsToTheMenu()
	{
		PlayerPrefs.SetInt(Play.TopScoreKey, 0);
		Play.Fresh(1, 2, 40);
		Input.keysDown.Add(KeyCode.Escape);
		// The second frame starts the menu scripts, so the saved 40 appears there.
		PlayerLoop.Run(2 * PlayerLoop.step);
		Assert.Equal(40, PlayerPrefs.GetInt(Play.TopScoreKey));
		Assert.Equal("Top Score: 40", Play.Shown("TopScore"));
	}
}

public class CombatTests
{
	[Theory]
	[InlineData(12, "Boss2")]
	[InlineData(5, "Boss0")]
	public void TheCombatStageSpawnsTheLevelsBoss(int level, string boss)
	{
		Play.Fresh(2, level);
		Assert.Equal("Combat", Play.Shown("LevelText"));
		// Boss0 and Boss2 are even indexes, so by Scenes.Boss both carry TurnCollision.
		Assert.Equal(boss, Play.Tagged("Hazard").Single().name);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void CombatScoresShowsLeaveAndItsLastShipOrEscapeReturnsToTheMenu(bool escape)
	{
		Play.Fresh(2, 4, 100);
		GameControllerCombat combat = Play.Find<GameControllerCombat>();
		combat.addScore(10);
		Assert.Equal("Score: 110", Play.Shown("ScoreText"));
		Assert.Equal("Ship: 4", Play.Shown("RestartText"));
		// toLeave is static and not reset by Fresh. One frame later Leave is active.
		GameControllerCombat.toLeave = true;
		PlayerLoop.Frame();
		Assert.True(combat.Leave.activeSelf);
		if (escape)
		{
			Input.keysDown.Add(KeyCode.Escape);
		}
		else
		{
			GameController.count = 1;
			combat.GameOver();
		}
		PlayerLoop.Frame();
		Assert.NotNull(Play.Find<TopScoreList>());
	}

	[Fact]
	public void LeavingTheCombatStageReturnsToTheWavesASecondLater()
	{
		Play.Fresh(2, 8, 90);
		GameController.count = 2;
		GameControllerCombat.toLeave = true;
		// After 0.9 s the combat stage is still loaded. By 1.2 s the waves scene is back, keeping
		// level 8, score 90 and 2 ships.
		PlayerLoop.Run(0.9f);
		Assert.NotNull(Play.Find<GameControllerCombat>());
		PlayerLoop.Run(0.3f);
		Assert.Equal("Level: 8", Play.Shown("LevelText"));
		Assert.Equal("Score: 90", Play.Shown("ScoreText"));
		Assert.Equal("Ship: 2", Play.Shown("RestartText"));
	}
}
