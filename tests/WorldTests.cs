/*
 * Tests the level scripts other than the player's: hazards and enemies, the spawner, the camera,
 * exits and menus, timed screens, persistence, pausing, fading texts and the dead ball. Each test
 * builds only the objects a script reads and drives it with frames, taps and held touches. It then
 * checks positions, textures, active flags, saved values and the loaded level name.
 */
using System;
using UnityEngine;
using Xunit;

public class WorldTests : Host
{
	[Fact]
	public void SawReloadsAfterTwoSecondsAndSoulEnemyAtOnce()
	{
		Place<Saw>("Saw", 0, 0);
		Player(0, 0);
		Frames(1.9f);
		Assert.NotNull(GameObject.Find("Saw"));
		// The saw touching the player is still there at 1.9 s and gone by 2.1 s.
		Frames(0.2f);
		Assert.Null(GameObject.Find("Saw"));

		var soul = Place<SoulEnemy>("Soul", 10, 0);
		soul.gameObject.AddComponent<Rigidbody>();
		var look = soul.gameObject.AddComponent<Renderer>().material;
		(soul.texture1, soul.texture2, soul.minSpeed) = (new Texture(), new Texture(), 5);
		// With minSpeed 5 the soul moves left at 5 units a second and changes texture 0.25 s
		// later. Unlike the saw, it is gone in the same frame the player touches it.
		Engine.Frame(0.125f);
		Assert.Equal(-5, soul.GetComponent<Rigidbody>().velocity.x);
		Assert.Same(soul.texture1, look.mainTexture);
		Frames(0.25f, 0.125f);
		Assert.Same(soul.texture2, look.mainTexture);
		Place("Player", soul.transform.position.x, 0, "Player").AddComponent<Collider>();
		Engine.Frame(0.1f);
		Assert.Null(GameObject.Find("Soul"));
	}

	[Fact]
	public void PowerUpButtonSpendsACoinForThreeSeconds()
	{
		PlayerPrefs.SetFloat("coins", 5);
		Button("ImmortalButton", 100, 100);
		var effects = new[] { new GameObject("Inverse"), new GameObject("Flame Enchant") };
		new GameObject("Power-up").AddComponent<PauseButton>();
		Engine.Frame(0.1f);
		Assert.DoesNotContain(effects, e => e.activeInHierarchy);
		Tap(150, 150);
		Assert.Equal(4, PlayerPrefs.GetFloat("coins"));
		Assert.All(effects, e => Assert.True(e.activeInHierarchy));
		Frames(2.8f);
		Assert.All(effects, e => Assert.True(e.activeInHierarchy));
		Frames(0.4f);
		Assert.DoesNotContain(effects, e => e.activeInHierarchy);

		PlayerPrefs.SetFloat("coins", 0);
		Tap(150, 150);
		Assert.Equal(0, PlayerPrefs.GetFloat("coins"));
		Assert.DoesNotContain(effects, e => e.activeInHierarchy);
	}

	[Fact]
	public void SpawnerSendsEnemiesAheadOfThePlayer()
	{
		var player = Place("Player", 5, 0);
		var bird = Place<Enemy>("Bird", 0, 0);
		bird.gameObject.AddComponent<Rigidbody>();
		bird.gameObject.AddComponent<Renderer>();
		(bird.texture1, bird.texture2) = (new Texture(), new Texture());
		// The template is inactive, so it takes no part in frames, yet Instantiate makes its clone
		// active.
		bird.gameObject.SetActive(false);
		var spawner = new GameObject("Spawner").AddComponent<EnemySpawner>();
		(spawner.enemy, spawner.spawnRate, spawner.minHeight, spawner.maxHeight) = (bird.gameObject, 0.95f, 2, 4);
		Frames(1);
		Assert.Equal(5, spawner.transform.position.x);
		var spawned = GameObject.Find("Bird(Clone)");
		// The spawner moves to the player's x of 5 and places the clone 16 units ahead of it.
		Assert.Equal(21, spawned.transform.position.x);
		Assert.InRange(spawned.transform.position.y, 2, 4);
		Assert.Equal(180, spawned.transform.rotation.eulerAngles.y);
		Engine.Frame(0.1f);
		Assert.InRange(spawned.GetComponent<Rigidbody>().velocity.x, -12, -4);
		Assert.Same(bird.texture1, spawned.GetComponent<Renderer>().material.mainTexture);
		Frames(0.2f);
		Assert.Same(bird.texture2, spawned.GetComponent<Renderer>().material.mainTexture);

		spawned.transform.position = new Vector3(-11, 0, 0);
		// At x -11 the clone is removed within one frame; the next clone is removed on meeting a
		// box tagged ImmSp.
		Engine.Frame(0.1f);
		Assert.Null(GameObject.Find("Bird(Clone)"));
		Frames(0.6f);
		spawned = GameObject.Find("Bird(Clone)");
		Place("Shield", spawned.transform.position.x, spawned.transform.position.y, "ImmSp").AddComponent<Collider>().size = new Vector3(10, 10, 1);
		Engine.Frame(0.1f);
		Assert.Null(GameObject.Find("Bird(Clone)"));
	}

	[Fact]
	public void CameraStaysWithinTheDeadZone()
	{
		var camera = Place("Main Camera", 0, 0);
		var follow = Place("Player", 10, 5).AddComponent<CameraFollow>();
		(follow.deadZone, follow.followVertical) = (2, true);
		Engine.Frame(0.1f);
		// With dead zone 2, the camera moves only far enough to stay within 2 units of the player
		// on each axis. A player at (10, 5) draws it from (0, 0) to (8, 3); x 9 is within 2 of 8,
		// so the camera stays; (4, 0) pulls it to (6, 2).
		Assert.Equal((8f, 3f), (camera.transform.position.x, camera.transform.position.y));
		follow.transform.position = new Vector3(9, 5, 0);
		Engine.Frame(0.1f);
		Assert.Equal(8, camera.transform.position.x);
		follow.transform.position = new Vector3(4, 0, 0);
		Engine.Frame(0.1f);
		Assert.Equal((6f, 2f), (camera.transform.position.x, camera.transform.position.y));
	}

	[Fact]
	public void ExitSavesTheLevelAndTheMenuResumesOrStartsAnew()
	{
		var exit = Place<LevelExit>("Exit", 0, 0);
		(exit.levelNumber, exit.nextLevel) = (3, "Level 4");
		Engine.Frame(0.1f);
		// The exit writes its levelNumber in its first frame, before any contact, and loads
		// nextLevel once the player's box meets it.
		Assert.Equal(3, PlayerPrefs.GetFloat("savedLevel"));
		Place("Player", 0, 0).AddComponent<Collider>();
		Engine.Frame(0.1f);
		Assert.Equal("Level 4", Application.loadedLevelName);

		// A new Menu is built before each tap because the previous load removed the old one.
		// Resume turns the saved 3 into "Level 3", and new game loads "playground" and clears the
		// save.
		new GameObject("Menu").AddComponent<Menu>();
		Tap(100, 100);
		Assert.Equal("Level 3", Application.loadedLevelName);
		new GameObject("Menu").AddComponent<Menu>();
		Tap(1800, 100);
		Assert.Equal("playground", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetFloat("savedLevel"));
	}

	[Fact]
	public void MenuWithoutASaveResumesNothing()
	{
		Application.loadedLevelName = "Menu";
		new GameObject("Menu").AddComponent<Menu>();
		// With no save, the resume tap loads nothing, so the menu object survives.
		Tap(100, 100);
		Assert.NotNull(GameObject.Find("Menu"));
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	/// <summary>
	/// Returns the level loaded 3.2 s after the screen object is built, after first checking that
	/// nothing was loaded by 2.9 s. Each load removes the previous screen, so repeated calls don't
	/// interfere.
	/// </summary>
	static string LoadedThreeSecondsAfterStart(Action<GameObject> build)
	{
		Application.loadedLevelName = "Screen";
		build(new GameObject("Screen"));
		Frames(2.9f);
		Assert.Equal("Screen", Application.loadedLevelName);
		Frames(0.3f);
		return Application.loadedLevelName;
	}

	[Fact]
	public void TimedScreensMoveOn()
	{
		Assert.Equal("After grave", LoadedThreeSecondsAfterStart(o => o.AddComponent<Grave>().nextLevel = "After grave"));
		Assert.Equal("After wood", LoadedThreeSecondsAfterStart(o => o.AddComponent<Wood>().nextLevel = "After wood"));
		Assert.Equal("After play", LoadedThreeSecondsAfterStart(o => o.AddComponent<Play>().nextLevel = "After play"));
		Assert.Equal("Menu", LoadedThreeSecondsAfterStart(o => o.AddComponent<MenuRedirect>()));
	}

	[Fact]
	public void PersistentObjectSurvivesLevelLoads()
	{
		new GameObject("Music").AddComponent<PersistentObject>();
		new GameObject("Scenery");
		// One frame lets the script run before the load is requested, so the object is kept
		// through that load.
		Engine.Frame(0.1f);
		Application.LoadLevel("Level 2");
		Engine.Frame(0.1f);
		Assert.NotNull(GameObject.Find("Music"));
		Assert.Null(GameObject.Find("Scenery"));
	}

	[Fact]
	public void PauseButtonStopsTimeAndAnyOtherTouchResumesIt()
	{
		new GameObject("Pause menu").AddComponent<PauseMenu>().Pause = Button("Pause", 0, 900);
		Tap(50, 950);
		Hold(50, 950);
		Engine.Frame(0.1f);
		// While timeScale is 0, the engine's deltaTime is 0, so Time.time stops and timed waits
		// stall until a tap elsewhere restores 1.
		Assert.Equal(0, Time.timeScale);
		Tap(1000, 500);
		Assert.Equal(1, Time.timeScale);
	}

	/// <summary>
	/// Alpha starts at 0, rises to about half by 1.5 s and falls below 0.4 by 4 s; the object named
	/// Text is gone by 5 s.
	/// </summary>
	static void AssertFades(Font font)
	{
		Engine.Frame(0.1f);
		Assert.Equal(0, font.material.color.a);
		Frames(1.4f);
		Assert.InRange(font.material.color.a, 0.4f, 0.6f);
		Frames(2.5f);
		Assert.InRange(font.material.color.a, 0.01f, 0.4f);
		Assert.NotNull(GameObject.Find("Text"));
		Frames(1);
		Assert.Null(GameObject.Find("Text"));
	}

	[Fact]
	public void TextsFadeInAndOutWithTheirMessage()
	{
		var fading = new GameObject("Text").AddComponent<FadingText>();
		AssertFades(fading.fontFace = new Font());

		var text = new GameObject("Text");
		var label = text.AddComponent<GUIText>();
		var quip = text.AddComponent<dialog>();
		AssertFades(quip.fontFace1 = new Font());
		Assert.InRange(quip.mess, 1, 19);
		Assert.False(string.IsNullOrEmpty(label.text));

		var tip = Place("Tip", 0, 0);
		var tipLabel = tip.AddComponent<GUIText>();
		var sovet = tip.AddComponent<Sovet>();
		sovet.fontFace1 = new Font();
		Engine.Frame(0.1f);
		Assert.InRange(sovet.mess, 1, 4);
		Assert.False(string.IsNullOrEmpty(tipLabel.text));
		Assert.Equal(0, sovet.fontFace1.material.color.a);
	}

	[Fact]
	public void DeadBallIsHeldUntilThePlayerTouchesIt()
	{
		var ball = Place<DeadBall>("Ball", 0, 0);
		ball.ReleaseJoint = ball.gameObject.AddComponent<HingeJoint2D>();
		ball.DeadBallStop = ball.gameObject.AddComponent<DistanceJoint2D>();
		ball.DeadBallStop.enabled = false;
		// The first frame turns the hinge off and the distance joint on; meeting the player
		// reverses both.
		Engine.Frame(0.1f);
		Assert.False(ball.ReleaseJoint.enabled);
		Assert.True(ball.DeadBallStop.enabled);
		Place("Player", 0, 0, "Player").AddComponent<Collider>();
		Engine.Frame(0.1f);
		Assert.True(ball.ReleaseJoint.enabled);
		Assert.False(ball.DeadBallStop.enabled);
	}
}
