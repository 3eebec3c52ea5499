/*
 * Drives the game's scripts through the stub player loop with xUnit. Play.Fresh loads a scene and
 * runs two frames, and each test then sets the static Input fields and runs more frames. ShipTests
 * and BehaviourTests read the effects back from Rigidbody, Transform and Renderer fields.
 * TranslateTests calls Translate directly, without a scene. Some static values set here, such as
 * Screen.dpi, the uncloak flags and AudioListener.volume, are not reset by Fresh and carry into
 * later tests.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class ShipTests
{
	[Fact]
	public void TheShipStopsAtItsBoundaryRollsAndFiresAVolleyEveryFireRate()
	{
		Play.Fresh(1);
		Rigidbody ship = Play.Tagged("Player")[0].GetComponent<Rigidbody>();
		Input.axes["Horizontal"] = 1;
		PlayerLoop.Run(3);
		// Three seconds of holding right is long enough to reach xMax, so this x is taken at the
		// boundary.
		float x = ship.position.x;
		PlayerLoop.Run(1);
		// One more second of holding right must leave x unchanged, which shows the clamp holds.
		Assert.Equal(x, ship.position.x);
		// Clamped to xMax in FixedUpdate, then moved one physics step, as in Unity.
		Assert.Equal(6 + 10 * PlayerLoop.step, x, 3);
		// A negative z rotation is the roll while moving right; FromLevel17 asserts 0 instead.
		Assert.True(ship.rotation.z < 0);
		Input.axes.Clear();
		Input.buttons.Add("Fire1");
		PlayerLoop.Run(1);
		// Run(1) is 50 frames of 0.02 s. At a fireRate of 0.25 that gives 4 shots, one per volley
		// at level 1. Axes are cleared first so the ship only fires.
		Assert.Equal(4, Play.Tagged("Shot").Length);
	}

	[Fact]
	public void FromLevel17ThreeShotsFanOutAndTheShipDoesNotRoll()
	{
		Play.Fresh(1, 17);
		Rigidbody ship = Play.Tagged("Player")[0].GetComponent<Rigidbody>();
		Input.buttons.Add("Fire1");
		Input.axes["Horizontal"] = 1;
		// Math.Round(0.06 / 0.02) gives exactly 3 frames, enough for one volley of three shots but
		// not a second.
		PlayerLoop.Run(3 * PlayerLoop.step);
		GameObject[] shots = Play.Tagged("Shot");
		Assert.Equal(3, shots.Length);
		Assert.Equal(0, shots[0].GetComponent<Rigidbody>().velocity.x, 3);
		// PI/18 is 10 degrees, so the side shots keep speed 20 turned 10 degrees left and right.
		// The index order follows the order of PlayerLoop.objects.
		Assert.Equal(-20 * MathF.Sin(MathF.PI / 18), shots[1].GetComponent<Rigidbody>().velocity.x, 3);
		Assert.Equal(20 * MathF.Sin(MathF.PI / 18), shots[2].GetComponent<Rigidbody>().velocity.x, 3);
		Assert.Equal(0, ship.rotation.z);
	}

	[Fact]
	public void SpawnProtectionEndsAfter5Point7Seconds()
	{
		Play.Fresh(1);
		GameObject ship = Play.Tagged("Player")[0];
		Assert.Equal("Legacy Shaders/Transparent/Diffuse", ship.GetComponent<Renderer>().material.shader.name);
		// Fresh's 2 frames plus these 280 make 5.64 s since the load, still under 5.7. The ten
		// frames below pass it. Time.time keeps counting across tests, but coroutine waits are
		// measured from the load.
		PlayerLoop.Run(5.6f);
		Assert.Equal("Legacy Shaders/Bumped Diffuse", ship.GetComponent<Renderer>().material.shader.name);
		Assert.False(ship.GetComponent<Rigidbody>().detectCollisions);
		PlayerLoop.Run(0.2f);
		Assert.True(ship.GetComponent<Rigidbody>().detectCollisions);
	}

	[Theory]
	[InlineData(420, 0.70f)]
	[InlineData(0, 1.18f)]
	public void TouchAdjScalesTheTouchSpeedByDpi(float dpi, float factor)
	{
		// Set before Fresh so the value is in place when the scene's Start calls run. The last
		// case leaves dpi at 0 for later tests.
		Screen.dpi = dpi;
		Play.Fresh(1);
		Assert.Equal(factor, TouchAdj.remSpeed);
		Input.touches.Add(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(100, 0) });
		PlayerLoop.Frame();
		// Speed 10 is player.speed from Scenes.Ship. The test expects one moved touch to give 6 ×
		// 10 × factor, for example 42 at dpi 420.
		Assert.Equal(6 * 10 * factor, Play.Tagged("Player")[0].GetComponent<Rigidbody>().velocity.x, 3);
	}
}

public class TranslateTests
{
	[Fact]
	public void TranslateGivesTheEnglishTexts()
	{
		// Set explicitly because the default comes from the process's UI culture.
		Application.systemLanguage = SystemLanguage.English;
		Translate translate = new Translate();
		Assert.StartsWith("D-PAD/GAMEPAD: \nCenter or 'A' button", translate.TranslateHelp());
		Assert.StartsWith("D-Pad/Gamepad\nPress the arrow keys", translate.TranslateDpad());
		Assert.Equal("Cloak: 5 seconds", translate.TranslateCloak("5"));
		Assert.Equal("Game Over !", translate.TranslateGameOver());
	}
}

/// <summary>
/// The small scripts, each on an object of an empty scene.
/// </summary>
public class BehaviourTests
{
	/// <summary>
	/// Play.Empty's builder makes nothing, so the object is alone. Rigidbody and Renderer come
	/// before T so that T's GetComponent calls find them. T's Start runs on the next Frame.
	/// </summary>
	static T Alone<T>() where T : Component, new()
	{
		Play.Fresh(Play.Empty);
		GameObject thing = new GameObject("Thing");
		thing.AddComponent<Rigidbody>();
		thing.AddComponent<Renderer>();
		return thing.AddComponent<T>();
	}

	[Fact]
	public void ChangeColorSetsAChannelOfTheRendererBeforeALight()
	{
		ChangeColor change = Alone<ChangeColor>();
		Light light = change.gameObject.AddComponent<Light>();
		change.SetRed(0.5f);
		change.OnValueChanged(0.25f, 3);
		// Red 0.5 and then alpha 0.25 both land on the Renderer, while the Light on the same
		// object stays white.
		Assert.Equal(new Color(0.5f, 1, 1, 0.25f), change.GetComponent<Renderer>().material.color);
		Assert.Equal(Color.white, light.color);
		// Index 4 reaches the throwing default branch of Color's indexer.
		Assert.Throws<IndexOutOfRangeException>(() => change.OnValueChanged(1, 4));
		change.OnPointerClick(new PointerEventData());
		Assert.Equal(1, change.GetComponent<Renderer>().material.color.a);
		GameObject lamp = new GameObject("Lamp");
		lamp.AddComponent<Light>();
		lamp.AddComponent<ChangeColor>().SetBlue(0);
		// With no Renderer on the lamp, SetBlue goes to the Light instead.
		Assert.Equal(new Color(1, 1, 0, 1), lamp.GetComponent<Light>().color);
	}

	[Fact]
	public void ActiveStateTogglerFlipsTheObject()
	{
		ActiveStateToggler toggler = Alone<ActiveStateToggler>();
		toggler.ToggleActive();
		Assert.False(toggler.gameObject.activeSelf);
		toggler.ToggleActive();
		Assert.True(toggler.gameObject.activeSelf);
	}

	[Fact]
	public void MoverMovesAlongTheFacing()
	{
		Mover mover = Alone<Mover>();
		mover.speed = 2;
		// Turning 90 degrees about y makes forward (1, 0, 0), so the speed shows up in velocity.x.
		mover.transform.rotation = Quaternion.Euler(0, 90, 0);
		PlayerLoop.Run(1);
		Assert.Equal(2, mover.GetComponent<Rigidbody>().velocity.x, 3);
		// Fifty steps of 0.02 s at speed 2 give at most 2. The range accepts a position up to a
		// step or so short.
		Assert.InRange(mover.transform.position.x, 1.9f, 2);
	}

	[Fact]
	public void RandomRotatorSpinsAtMostTumble()
	{
		RandomRotator rotator = Alone<RandomRotator>();
		rotator.tumble = 5;
		PlayerLoop.Frame();
		// The lower bound requires a nonzero spin; the upper bound is the tumble of 5.
		Assert.InRange(rotator.GetComponent<Rigidbody>().angularVelocity.magnitude, 0.0001f, 5);
	}

	[Fact]
	public void RotateYTurns300DegreesASecond()
	{
		RotateY rotate = Alone<RotateY>();
		PlayerLoop.Run(1);
		// After 300 degrees about y, forward (0, 0, 1) becomes (sin 300°, 0, cos 300°) = (-√3/2,
		// 0, 0.5).
		Assert.Equal(-MathF.Sqrt(3) / 2, rotate.transform.forward.x, 3);
		Assert.Equal(0.5f, rotate.transform.forward.z, 3);
	}

	[Fact]
	public void TurnCollisionFollowsTheUncloakFlags()
	{
		TurnCollision turn = Alone<TurnCollision>();
		// The second object carries only a Rigidbody and TurnCollisionOneShot. The two flags are
		// static, so each script reads its own flag.
		Rigidbody oneShot = new GameObject("OneShot").AddComponent<Rigidbody>();
		oneShot.gameObject.AddComponent<TurnCollisionOneShot>();
		EnemyWeaponConCombat.uncloak = false;
		EnemyWeaponConCombatOneShot.uncloak = true;
		PlayerLoop.Frame();
		Assert.False(turn.GetComponent<Rigidbody>().detectCollisions);
		Assert.True(oneShot.detectCollisions);
		EnemyWeaponConCombat.uncloak = true;
		EnemyWeaponConCombatOneShot.uncloak = false;
		PlayerLoop.Frame();
		Assert.True(turn.GetComponent<Rigidbody>().detectCollisions);
		Assert.False(oneShot.detectCollisions);
	}

	[Fact]
	public void TurnoffsoundMutesEveryFrame()
	{
		Alone<Turnoffsound>();
		// Reset to 1 first so the drop to 0 is shown to come from this frame. The 0 stays for
		// later tests.
		AudioListener.volume = 1;
		PlayerLoop.Frame();
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void TransparentClearsTheColourEveryFrame()
	{
		transparent clear = Alone<transparent>();
		// Set to white first so the frame's change to clear is visible.
		clear.GetComponent<Renderer>().material.color = Color.white;
		PlayerLoop.Frame();
		Assert.Equal(Color.clear, clear.GetComponent<Renderer>().material.color);
	}
}
