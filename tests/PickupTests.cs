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

	static GUITexture Button(float x)
	{
		var button = new GameObject("Button").AddComponent<GUITexture>();
		button.pixelInset = new Rect(x, 0, 100, 100);
		return button;
	}

	[Fact]
	public void ShopAndSoulCrystalsAddToOneCrystalBalance()
	{
		var crystal = Place("Crystal", 0, 0);
		var label = crystal.AddComponent<GUIText>();
		crystal.AddComponent<AudioSource>();
		crystal.AddComponent<Crystal>();
		var shop = new GameObject("Shop").AddComponent<shop>();
		shop.PauseMenu = new GameObject("PauseMenu");
		shop.ShopMenu = new GameObject("ShopMenu");
		(shop.Buy10Button, shop.Trik, shop.Buy50Button, shop.Desk, shop.Back) = (Button(0), Button(100), Button(200), Button(300), Button(400));
		Engine.Frame(0.1f);
		Assert.False(shop.PauseMenu.activeInHierarchy);

		Tap(50, 50);
		Engine.Frame(0.1f);
		Assert.Equal(" x 10", label.text);
		Place<SoulCrystal>("Soul crystal", 3, 1);
		Place("Player", 3, 1, "Player").AddComponent<Collider>();
		Engine.Frame(0.1f);
		Assert.Equal(" x 11", label.text);
		Assert.Equal(11, PlayerPrefs.GetFloat("Crystal"));
		Assert.Null(GameObject.Find("Soul crystal"));

		Tap(150, 50);
		Tap(250, 50);
		Tap(350, 50);
		Assert.Equal(161, PlayerPrefs.GetFloat("Crystal"));
		Tap(450, 50);
		Assert.True(shop.PauseMenu.activeInHierarchy);
		Assert.False(shop.ShopMenu.activeInHierarchy);
	}
}
