/*
 * Checks that a tap near the top left reaches the connected event through JSUseExample and the
 * stub PlayService.
 */
using UnityEngine;
using Xunit;

public class ServiceTests : Host
{
	[Fact]
	public void ConnectButtonReachesTheConnectedEvent()
	{
		var services = new GameObject("Services");
		services.AddComponent<JSUseExample>();
		services.AddComponent<PlayService>();
		Assert.Contains("Player Connected Event received", Logged(() => Tap(100, 1000)));
	}
}
