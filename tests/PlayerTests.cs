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
		Place("Ground", 0, 0, "terrain").AddComponent<Collider>().size = new Vector3(1000, 1, 1);
		Hold(500, 100);
		Engine.Frame(0.1f);
		Assert.Equal(4.8f, body.velocity.x, 3);
		Frames(1);
		Assert.Equal(14.4f, body.velocity.x, 3);
		Hold(100, 100);
		Engine.Frame(0.1f);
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
		Place("Ground", 0, -1, "terrain").AddComponent<Collider>();
		Hold(1500, 100);
		Engine.Frame(0.1f);
		Assert.Equal(0, player.GetComponent<Rigidbody>().velocity.y);
	}
}
