/*
 * Opens the vehicle shop from the menu and checks browsing, buying and playing vehicles, with
 * crowns earned first through rewarded videos at five each. Buy, price and play-button indices run
 * one below the vehicle number, so vehicle 2 pairs with BuyButton1 and Price1.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : GameTest
{
	static void OpenShop() => Run("frames 1", "click MenuManager.play Selection", "frames 2");

	[Fact]
	public void BrowsingStepsFromTheShownVehicleAndShowsItsOwnedMarkerOrPrice()
	{
		OpenShop();
		Assert.True(Shown("Truck1") && Shown("Owned1") && Shown("PlayButton"));
		Run("click CarSelector.Next", "frames 2");
		Assert.True(Shown("Truck2") && Shown("BuyButton1"));
		Run("click CarSelector.Truck3Select", "frames 1");
		Assert.True(Shown("Truck3") && Shown("Price2") && Shown("BuyButton2"));
		Assert.False(Shown("Truck1") || Shown("Owned3") || Shown("PlayButton") || Shown("PlayButton1"));
		Assert.Equal("100", Find("Price2").GetComponent<Text>().text);
		// Next and previus step from the vehicle currently shown, so after jumping to vehicle 3,
		// Next gives vehicle 4.
		Run("click CarSelector.Next", "frames 2");
		Assert.True(Shown("Truck4") && Shown("BuyButton3"));
		Run("click CarSelector.Truck2Select", "frames 2");
		Assert.True(Shown("Truck2") && Shown("BuyButton1"));
		Run("click CarSelector.previus", "frames 2");
		Assert.True(Shown("Truck1") && Shown("PlayButton"));
		Assert.False(Shown("Truck2"));
	}

	[Fact]
	public void PickingAVehicleShowsOnlyItsOwnBuyButton()
	{
		Run("frames 1");
		EarnCrowns(40);
		OpenShop();
		// Forty videos give 200 crowns, and buying vehicle 5 makes it owned, so the pair ending on
		// 5 shows no buy button at all.
		Run("click CarSelector.Truck5Select", "frames 1", "click Buy.Buy4", "frames 1");
		foreach (var (from, to) in new[] { (2, 6), (2, 7), (2, 8), (6, 3), (4, 5) })
		{
			Run("click CarSelector.Truck" + from + "Select", "frames 1", "click CarSelector.Truck" + to + "Select", "frames 1");
			// Only the buy button of the vehicle just picked may show; for example, after picking
			// 6 only BuyButton5 is active.
			for (int i = 1; i <= 7; i++) Assert.Equal(i == to - 1 && to != 5, Shown("BuyButton" + i));
		}
	}

	[Fact]
	public void BuyingCutsTheBalanceSavesTheLockAndSelectsTheVehicle()
	{
		Run("frames 1");
		EarnCrowns(11);
		OpenShop();
		// Eleven videos give 55 crowns, so the remaining 5 shows that vehicle 2 costs 50.
		Run("click CarSelector.Truck2Select", "frames 1", "click Buy.Buy1", "frames 1");
		Assert.Equal(5, PlayerPrefs.GetInt("Highscore"));
		Assert.Equal(1, PlayerPrefs.GetInt("lock1"));
		Assert.Equal(2, DataHandler.carSel);
		Assert.True(Shown("Owned2") && Shown("PlayButton1"));
		Assert.False(Shown("BuyButton1") || Shown("Price1"));
	}

	[Fact]
	public void TooFewCrownsShowNotBoughtWhichOkHides()
	{
		Run("frames 1");
		// Nine videos give 45 crowns, which is below that price, so the balance and the lock stay
		// unchanged.
		EarnCrowns(9);
		OpenShop();
		Run("click CarSelector.Truck2Select", "frames 1", "click Buy.Buy1");
		Assert.True(Shown("NotBought"));
		Assert.Equal(45, PlayerPrefs.GetInt("Highscore"));
		Assert.Equal(0, PlayerPrefs.GetInt("lock1"));
		Run("click Ok.Off");
		Assert.False(Shown("NotBought"));
	}

	[Fact]
	public void PlayingTheShownVehicleShowsItInTheArenaAndAnotherShopVisitKeepsIt()
	{
		OpenShop();
		Run("click CarSelector.Truck8Select", "click LevelLoad.LoadLevel 2", "frames 2");
		Assert.Equal("Level1", Scene);
		Assert.True(Shown("Truck8"));
		for (int i = 1; i <= 7; i++) Assert.False(Shown("Truck" + i));
		Run("click LevelManager.Yes", "frames 1", "click MenuManager.play Selection", "frames 2", "click LevelLoad.Quit", "frames 2");
		Run("click MenuManager.play Play", "frames 2");
		Assert.True(Shown("Truck8"));
		// Returning to the menu and then the arena must not leave a second object carrying the
		// vehicle choice.
		Assert.Single(Engine.Objects, o => o.GetComponent<DataHandler>() != null);
	}

	[Fact]
	public void WithoutAShopVisitTheArenaShowsTheFirstVehicle()
	{
		Run("frames 1", "click MenuManager.play Play", "frames 2");
		Assert.Equal(0, DataHandler.carSel);
		Assert.True(Shown("Truck1"));
		Assert.False(Shown("Truck2"));
	}
}
