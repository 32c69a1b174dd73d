/*
 * Tests the player's scripts on objects built the way a level holds them. Touches in screen zones
 * steer and jump the Rigidbody, hazards kill after a delay, coins buy invulnerability, textures
 * follow the velocity, and a moving platform carries the player. Each test sets touches, runs
 * frames of 0.1 s and reads velocities, positions, flags and saved values.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class PlayerTests : Host
{
	[Fact]
	public void SteersJumpsAndFallsOutOfTheLevel()
	{
		Application.loadedLevelName = "Level 1";
		var player = Player(0, 1);
		var body = player.GetComponent<Rigidbody>();
		// The ground's top is at y 0.5, where the player's one-unit box at y 1 rests, so the
		// ground is within reach for a jump.
		Place("Ground", 0, 0, "terrain").AddComponent<Collider>().size = new Vector3(1000, 1, 1);
		Hold(500, 100);
		Engine.Frame(0.1f);
		Assert.Equal(4.8f, body.velocity.x, 3);
		Frames(1);
		Assert.Equal(14.4f, body.velocity.x, 3);
		Hold(100, 100);
		Engine.Frame(0.1f);
		// Switching to the left zone starts again at -4.8 instead of slowing down from 14.4.
		Assert.Equal(-4.8f, body.velocity.x, 3);
		Input.touches = new Touch[0];
		Engine.Frame(0.1f);
		Assert.Equal(0, body.velocity.x);

		Hold(1500, 100);
		var log = Logged(() =>
		{
			Engine.Frame(0.1f);
			Assert.Equal(8, body.velocity.y);
			body.velocity = new Vector3(0, 0, 0);
			player.transform.position = new Vector3(player.transform.position.x, 1, 0);
			// After the velocity is cleared and the player is put back at y 1, the held touch
			// jumps it to 8 again. Even so, the log must hold exactly one sound line across both
			// jumps.
			Engine.Frame(0.1f);
		});
		Assert.Equal(8, body.velocity.y);
		Assert.Single(Regex.Matches(log, "Player plays a sound"));

		player.transform.position = new Vector3(0, -11, 0);
		Engine.Frame(0.1f);
		Assert.Equal("Level 1", Application.loadedLevelName);
		Assert.Null(GameObject.Find("Player"));
	}

	[Fact]
	public void DoesNotJumpWithoutGroundWithinReach()
	{
		var player = Player(0, 1);
		// This ground's top is at y -0.5, which is 1.5 below the player's centre. In the first
		// test it was 0.5 below, and a gap of 1.5 is out of jump reach.
		Place("Ground", 0, -1, "terrain").AddComponent<Collider>();
		Hold(1500, 100);
		Engine.Frame(0.1f);
		Assert.Equal(0, player.GetComponent<Rigidbody>().velocity.y);
	}

	[Theory]
	[InlineData("Saw")]
	[InlineData("bulet")]
	public void DiesOnSawOrBullet(string hazard)
	{
		var player = Player(0, 1);
		Place(hazard, 0, 1, hazard).AddComponent<Collider>();
		Engine.Frame(0.1f);
		Assert.Equal(0, player.walkSpeed);
		Assert.Equal(0, player.jumpHeight);
		Assert.False(player.PlayerRenderer.enabled);
		Assert.True(player.Blood.activeInHierarchy);
		// Contact happens in the first frame. The player is still there 1.3 s later and gone 0.2 s
		// after that.
		Frames(1.3f);
		Assert.NotNull(GameObject.Find("Player"));
		Frames(0.2f);
		Assert.Null(GameObject.Find("Player"));
	}

	[Fact]
	public void SawDoesNotKillWhileInvulnerable()
	{
		var player = Player(0, 1);
		player.Immort = true;
		Place<Saw>("Saw", 0, 1, "Saw");
		Frames(2.5f);
		Assert.Equal(14, player.walkSpeed);
		Assert.False(player.Blood.activeInHierarchy);
		Assert.NotNull(GameObject.Find("Saw"));
	}

	[Fact]
	public void HundredCoinsBuyFourSecondsOfInvulnerability()
	{
		PlayerPrefs.SetFloat("coins", 150);
		var player = Player(0, 1);
		Engine.Frame(0.1f);
		Tap(1820, 1000);
		Assert.True(player.Immort);
		Assert.Equal(50, PlayerPrefs.GetFloat("coins"));
		Assert.True(player.ImoPlane.activeInHierarchy && player.ImoFlame.activeInHierarchy);
		// The power is still on 3.8 s after the tap frame and off 0.4 s later, so it lasts about 4
		// seconds; the second tap, with 50 coins left, buys nothing.
		Frames(3.8f);
		Assert.True(player.Immort);
		Frames(0.4f);
		Assert.False(player.Immort);
		Assert.False(player.ImoPlane.activeInHierarchy || player.ImoFlame.activeInHierarchy);

		Tap(1820, 1000);
		Assert.False(player.Immort);
		Assert.Equal(50, PlayerPrefs.GetFloat("coins"));
		Assert.False(player.ImoPlane.activeInHierarchy);
	}

	[Fact]
	public void AnimatesByVelocityAndFacing()
	{
		var player = Place("Player", 0, 0);
		var body = player.AddComponent<Rigidbody>();
		var look = player.AddComponent<Renderer>().material;
		var animator = player.AddComponent<PlayerAnimator>();
		var textures = Enumerable.Range(0, 10).Select(i => new Texture()).ToArray();
		(animator.idleLeft, animator.idleRight, animator.left1, animator.left2, animator.right1) = (textures[0], textures[1], textures[2], textures[3], textures[4]);
		(animator.right2, animator.jumpUpLeft, animator.jumpDownLeft, animator.jumpUpRight, animator.jumpDownRight) = (textures[5], textures[6], textures[7], textures[8], textures[9]);
		body.velocity = new Vector3(5, 0, 0);
		Engine.Frame(0.1f);
		Assert.Same(animator.right1, look.mainTexture);
		Engine.Frame(0.1f);
		Assert.Same(animator.right2, look.mainTexture);
		body.velocity = new Vector3(0, 5, 0);
		Engine.Frame(0.1f);
		Assert.Same(animator.jumpUpRight, look.mainTexture);
		// Moving left and down picks the left falling texture, and once the player stops, the last
		// facing (left) chooses the idle texture.
		body.velocity = new Vector3(-5, -5, 0);
		Engine.Frame(0.1f);
		Assert.Same(animator.jumpDownLeft, look.mainTexture);
		body.velocity = new Vector3(0, 0, 0);
		Engine.Frame(0.1f);
		Assert.Same(animator.idleLeft, look.mainTexture);
		body.velocity = new Vector3(-5, 0, 0);
		Frames(0.2f);
		Assert.Same(animator.left1, look.mainTexture);
	}

	[Fact]
	public void PlatformMovesBetweenItsEndsAndCarriesThePlayer()
	{
		var platform = Place<Platform>("Platform", 0, 0, "platform");
		var look = platform.gameObject.AddComponent<Renderer>().material;
		(platform.Horiz, platform.Vert, platform.maxAmountX, platform.maxAmountY, platform.step) = (true, true, 1, 1, 0.5f);
		(platform.texture2, platform.texture4) = (new Texture(), new Texture());
		var player = Player(0, 0.5f);
		var path = new float[5];
		var looks = new Texture[5];
		for (int frame = 0; frame < 5; frame++)
		{
			Engine.Frame(0.1f);
			(path[frame], looks[frame]) = (platform.transform.position.y, look.mainTexture);
		}
		// With step 0.5 and maxAmount 1, the platform climbs from 0 to 1, turns back to 0 and
		// climbs again, one step a frame.
		Assert.Equal(new[] { 0.5f, 1, 0.5f, 0, 0.5f }, path);
		Assert.Equal(new[] { platform.texture2, platform.texture4 }, new[] { looks[0], looks[3] });
		Assert.Equal(platform.transform.position.x, platform.transform.position.y);
		// The player standing on the platform is made its child, so every platform move shifts the
		// player through the Transform.position setter.
		Assert.Same(platform.transform, player.transform.parent);
		Assert.Equal(platform.transform.position.y, player.transform.position.y);
		Assert.Equal(-0.5f, player.transform.position.x - platform.transform.position.x);

		player.transform.position = new Vector3(0, 5, 0);
		Frames(0.2f);
		Assert.Null(player.transform.parent);
		// Lifted clear of the platform, the player is detached, and its y stays at 5 because this
		// Rigidbody has no gravity.
		Assert.Equal(5, player.transform.position.y);
	}
}
