/*
 * Tests the coin, score, soul crystal and shop scripts. Each test builds a counter object whose
 * GUIText shows a saved PlayerPrefs balance, then lets a pickup meet an object tagged Player or
 * taps the shop's buttons. It then checks the label, the saved value and that the pickup has left
 * the scene.
 */
using UnityEngine;
using Xunit;

public class PickupTests : Host
{
	/// <summary>A counter as the level holds it; its label is returned.</summary>
	static GUIText Counter<T>(string name) where T : MonoBehaviour, new()
	{
		var counter = new GameObject(name);
		counter.AddComponent<AudioSource>();
		counter.AddComponent<T>();
		return counter.AddComponent<GUIText>();
	}

	[Fact]
	public void CoinAddsToTheSavedScore()
	{
		var label = Counter<Score>("Score");
		Place<Coin>("Coin", 3, 1);
		Place("Player", 3, 1, "Player").AddComponent<Collider>();
		Engine.Frame(0.1f);
		Assert.Equal(" x 1", label.text);
		Assert.Equal(1, PlayerPrefs.GetFloat("coins"));
		Assert.Null(GameObject.Find("Coin"));
		// Writing the saved total directly and running a frame shows that the label is read back
		// from PlayerPrefs rather than kept as a count of its own.
		PlayerPrefs.SetFloat("coins", 7);
		Engine.Frame(0.1f);
		Assert.Equal(" x 7", label.text);
	}

	[Fact]
	public void ShopAndSoulCrystalsAddToOneCrystalBalance()
	{
		var label = Counter<Crystal>("Crystal");
		var shop = new GameObject("Shop").AddComponent<shop>();
		shop.PauseMenu = new GameObject("PauseMenu");
		shop.ShopMenu = new GameObject("ShopMenu");
		(shop.Buy10Button, shop.Trik, shop.Buy50Button, shop.Desk, shop.Back) = (Button("Buy10", 0, 0), Button("Trik", 100, 0), Button("Buy50", 200, 0), Button("Desk", 300, 0), Button("Back", 400, 0));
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
		// The balance is 11 before these three taps and 161 after them, so Trik, Buy50 and Desk
		// add 150 between them.
		Assert.Equal(161, PlayerPrefs.GetFloat("Crystal"));
		Tap(450, 50);
		Assert.True(shop.PauseMenu.activeInHierarchy);
		Assert.False(shop.ShopMenu.activeInHierarchy);
	}
}
