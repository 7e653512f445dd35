/*
 * Tests the power shop by building its scene by hand and driving it through clicks. PowerShop sets
 * the level name, adds the first-time handler and the coin counter, then five power tiles with
 * their upgrade screens, then the menu buttons, and runs one frame. Each test first sets
 * PlayerPrefs, then builds the shop, clicks objects by path, and checks texts, sprite alphas,
 * active flags and the saved keys.
 */
using UnityEngine;
using Xunit;

public class ShopTests : Scene
{
	static readonly string[] Powers = { "Iman", "Escudo", "Coinsx2", "CascoFly", "GreatChange" };

	/// <summary>
	/// Builds one tile named after the power, with a count text, a price of 150 and a hidden buy
	/// dialog. It also builds a sibling "Up" screen with empty Seconds and Price texts, five
	/// upgrade boxes at alpha 0.3 and its own hidden dialog.
	/// </summary>
	static void Power<TShop, TBuy, TUp, TBuyUp>(string power)
		where TShop : Component, new() where TBuy : Component, new() where TUp : Component, new() where TBuyUp : Component, new()
	{
		GameObject tile = Level.Button(power);
		Level.Text("Cantidad", tile);
		Level.Text("Price", tile, "150");
		GameObject dialog = Level.Button("AceptOrCancel", tile, false);
		Level.Button("ButtonCancel", dialog).AddComponent<ButtonCancel>();
		dialog.AddComponent<TBuy>();
		tile.AddComponent<TShop>();

		GameObject up = Level.Button(power + "Up");
		Level.Text("Seconds", up, "");
		Level.Text("Price", up, "");
		for (int i = 1; i <= 5; i++) Level.Make("recuadroMejoraSmall" + i, up).AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.3f);
		dialog = Level.Button("AceptOrCancel", up, false);
		Level.Button("ButtonCancel", dialog).AddComponent<ButtonCancel>();
		dialog.AddComponent<TBuyUp>();
		up.AddComponent<TUp>();
	}

	static void PowerShop()
	{
		Application.LoadLevel("PowerShop");
		Level.Make("PrimeraVez").AddComponent<UnPoderPrimeraVez>();
		Level.Text("MarcadorMonedas", Level.Camera()).gameObject.AddComponent<TotalMonedas>();
		Power<ImanShop, ImanAorC, ImanUp, ImanAorCUP>("Iman");
		Power<EscudoShop, EscudoAorC, EscudoUp, EscudoAorCUP>("Escudo");
		Power<Coinsx2Shop, Coinsx2AorC, Coinsx2Up, Coinsx2AorCUP>("Coinsx2");
		Power<CascoFlyShop, CascoFlyAorC, CascoFlyUp, CascoFlyAorCUP>("CascoFly");
		Power<GreatChangeShop, GreatChangeAorC, GreatChangeUp, GreatChangeAorCUP>("GreatChange");
		Level.Make("Botones").AddComponent<BtnsPowSh>();
		Level.Button("ButtonMenu").AddComponent<LevelSelection>();
		Level.Button("homeIcon").AddComponent<PowerShop>().LevelToLoad = "MenuStart";
		Level.Button("ButtonSound").AddComponent<QuitSound>();
		// Runs one frame after every object exists, so the texts the tests read are filled in.
		Host.Frame();
	}

	[Fact]
	public void BuyingAPowerAddsOneAndPays()
	{
		PlayerPrefs.SetInt("totalCoins", 1000);
		PowerShop();
		Assert.Equal("1000", Text("Main Camera/MarcadorMonedas"));
		int coins = 1000;
		foreach (string power in Powers)
		{
			// Each power starts at 2 because no CantidadPower key is set before the shop is built.
			Assert.Equal("2", Text(power + "/Cantidad"));
			Click(power);
			Assert.True(Active(power + "/AceptOrCancel"));
			Click(power + "/AceptOrCancel/ButtonCancel");
			Assert.False(Active(power + "/AceptOrCancel"));
			Assert.Equal(coins, PlayerPrefs.GetInt("totalCoins"));

			Click(power);
			Click(power + "/AceptOrCancel");
			// Each purchase costs 150, so after the five powers the count goes 850, 700, 550, 400
			// and ends at 250.
			coins -= 150;
			Assert.Equal(coins.ToString(), Text("Main Camera/MarcadorMonedas"));
			Assert.Equal(coins, PlayerPrefs.GetInt("totalCoins"));
			Assert.Equal("3", Text(power + "/Cantidad"));
			Assert.Equal(3, PlayerPrefs.GetInt("CantidadPower" + power));
			Assert.False(Active(power + "/AceptOrCancel"));
		}
	}

	[Fact]
	public void TooFewCoinsOpenNothing()
	{
		// 149 coins is one below the 150 purchase price and also below the 200 upgrade price, so
		// neither dialog may open.
		PlayerPrefs.SetInt("totalCoins", 149);
		PowerShop();
		foreach (string power in Powers)
		{
			Click(power);
			Click(power + "Up");
			Assert.False(Active(power + "/AceptOrCancel"));
			Assert.False(Active(power + "Up/AceptOrCancel"));
		}
	}

	[Fact]
	public void TwoOfEachPowerTheFirstTimeOnly()
	{
		// A key that is already set, even to 0, keeps its value, while the unset Iman key gets 2.
		// After Iman is set to 1, rebuilding shows 1, so the grant is not given again.
		PlayerPrefs.SetInt("CantidadPowerEscudo", 0);
		PowerShop();
		Assert.Equal("0", Text("Escudo/Cantidad"));
		Assert.Equal(0, PlayerPrefs.GetInt("CantidadPowerEscudo"));
		Assert.Equal(2, PlayerPrefs.GetInt("CantidadPowerIman"));
		PlayerPrefs.SetInt("CantidadPowerIman", 1);
		PowerShop();
		Assert.Equal("1", Text("Iman/Cantidad"));
	}

	[Fact]
	public void UpgradingAddsTwoSecondsAndRaisesThePrice()
	{
		PlayerPrefs.SetInt("totalCoins", 1000);
		PowerShop();
		int coins = 1000;
		foreach (string power in Powers)
		{
			string up = power + "Up";
			// With no SecondsPower key, an upgrade screen shows 10 seconds for 200. One upgrade
			// moves it to 12 seconds and a price of 500, and only the first box is lit.
			Assert.Equal("10", Text(up + "/Seconds"));
			Assert.Equal("200", Text(up + "/Price"));
			Click(up);
			Click(up + "/AceptOrCancel");
			coins -= 200;
			Assert.Equal(coins, PlayerPrefs.GetInt("totalCoins"));
			Assert.Equal(coins.ToString(), Text("Main Camera/MarcadorMonedas"));
			Assert.Equal(12, PlayerPrefs.GetInt("SecondsPower" + power));
			Assert.Equal("12", Text(up + "/Seconds"));
			Assert.Equal("500", Text(up + "/Price"));
			Assert.Equal(1, Alpha(up + "/recuadroMejoraSmall1"));
			Assert.Equal(0.3f, Alpha(up + "/recuadroMejoraSmall2"));
			Assert.False(Active(up + "/AceptOrCancel"));
		}
	}

	[Fact]
	public void EachUpgradeScreenShowsItsOwnSeconds()
	{
		PlayerPrefs.SetInt("totalCoins", 5000);
		PlayerPrefs.SetInt("SecondsPowerIman", 14);
		foreach (string power in Powers)
			if (power != "Iman") PlayerPrefs.SetInt("SecondsPower" + power, 20);
		PowerShop();
		Assert.Equal("14", Text("ImanUp/Seconds"));
		// Following the same steps, 14 seconds costs 900.
		Assert.Equal("900", Text("ImanUp/Price"));
		foreach (string power in Powers)
		{
			if (power == "Iman") continue;
			Assert.Equal("20", Text(power + "Up/Seconds"));
			// At 20 seconds the price reads FULL and all five boxes are lit. Clicking opens
			// nothing, and the coins stay at 5000.
			Assert.Equal("FULL", Text(power + "Up/Price"));
			Assert.Equal(1, Alpha(power + "Up/recuadroMejoraSmall5"));
			Click(power + "Up");
			Assert.False(Active(power + "Up/AceptOrCancel"));
		}
		Assert.Equal(5000, PlayerPrefs.GetInt("totalCoins"));
	}

	[Fact]
	public void PowerShopButtons()
	{
		PowerShop();
		Click("ButtonSound");
		// The sound button mutes the listener to a volume of 0.
		Assert.Equal(0, AudioListener.volume);
		Click("homeIcon");
		Assert.Equal("MenuStart", Application.loadedLevelName);
		// The shop is built again because the home button loaded another level.
		PowerShop();
		Click("ButtonMenu");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}
}
