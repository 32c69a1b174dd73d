using UnityEngine;
using Xunit;

public class PickupTests : Host
{
	[Fact]
	public void CoinAddsToTheSavedScore()
	{
		var score = Place("Score", 0, 0);
		var label = score.AddComponent<GUIText>();
		score.AddComponent<AudioSource>();
		score.AddComponent<Score>();
		Place<Coin>("Coin", 3, 1);
		Place("Player", 3, 1, "Player").AddComponent<Collider>();
		Engine.Frame(0.1f);
		Assert.Equal(" x 1", label.text);
		Assert.Equal(1, PlayerPrefs.GetFloat("coins"));
		Assert.Null(GameObject.Find("Coin"));
		PlayerPrefs.SetFloat("coins", 7);
		Engine.Frame(0.1f);
		Assert.Equal(" x 7", label.text);
	}
}
