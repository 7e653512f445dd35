/*
 * Exercises the menu scenes: main menu, credits, level selection and character shop. The helpers
 * Menu, LevelSelection and SelectPJ load a scene name and build its objects and button components
 * by hand, ending with a frame or a short run. The tests then click buttons and check the loaded
 * scene name, texts, alphas and PlayerPrefs, which are shared across scenes within a test.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	/// <summary>
	/// Builds the start menu with a camera and the level select, character, shop and sound buttons,
	/// each carrying its own component.
	/// </summary>
	static void Menu()
	{
		Application.LoadLevel("MenuStart");
		Level.Camera();
		Level.Make("Botones").AddComponent<BtnsMenu>();
		Level.Button("ButtonSelectLevel").AddComponent<LevelSelection>();
		Level.Button("ButtonCharacterSelection").AddComponent<CharacterSelection>();
		Level.Button("ButtonPowerShop").AddComponent<PowerShop>();
		Level.Button("ButtonSound").AddComponent<QuitSound>();
		Host.Frame();
	}

	[Fact]
	public void MainMenuButtonsOpenTheirScenes()
	{
		Menu();
		Click("ButtonSelectLevel");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		// A best score of 2 on World 2 - Level 5 makes the level button open World 3.
		PlayerPrefs.SetInt("bestScoreWorld 2 - Level 5", 2);
		Menu();
		Click("ButtonSelectLevel");
		Assert.Equal("LevelSelectionW3", Application.loadedLevelName);
		Menu();
		Click("ButtonCharacterSelection");
		Assert.Equal("SelectPJ", Application.loadedLevelName);
		Menu();
		Click("ButtonPowerShop");
		Assert.Equal("PowerShop", Application.loadedLevelName);

		// These buttons are added to the scene already loaded. Even with World 2 - Level 5 passed,
		// ButtonsMainMenu opens plain LevelSelection.
		Level.Button("ButtonSelectLevel").AddComponent<ButtonsMainMenu>();
		Click("ButtonSelectLevel");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Level.Button("Jugar").AddComponent<BotonJugar>();
		Click("Jugar");
		Assert.Equal("GameScenes", Application.loadedLevelName);
	}

	[Fact]
	public void FurthestWorldIsTheLastWhoseLevel5IsPassed()
	{
		// Trace: World 3 - Level 5 at 2 counts as passed even though World 2 has no score, while
		// World 4 at 1 does not count. The selection therefore opens World 4, the world after the
		// highest one passed.
		PlayerPrefs.SetInt("bestScoreWorld 1 - Level 5", 300);
		PlayerPrefs.SetInt("bestScoreWorld 3 - Level 5", 2);
		PlayerPrefs.SetInt("bestScoreWorld 4 - Level 5", 1);
		Menu();
		Click("ButtonSelectLevel");
		Assert.Equal("LevelSelectionW4", Application.loadedLevelName);
	}

	[Fact]
	public void SoundButtonMutesUnmutesAndIsRestored()
	{
		Menu();
		// Each click toggles: first mute (volume 0, alpha 0.55, Sound pref 0), then unmute (all
		// back to 1), then mute again.
		Click("ButtonSound");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(0.55f, Alpha("ButtonSound"));
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Click("ButtonSound");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(1, Alpha("ButtonSound"));
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Click("ButtonSound");

		// Volume is forced to 1 before rebuilding, to show that the menu restores the mute from
		// the saved pref.
		AudioListener.volume = 1;
		Menu();
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(0.55f, Alpha("ButtonSound"));
	}

	[Fact]
	public void OneMenuMusicLastsAcrossMenusAndGoesInALevel()
	{
		Application.LoadLevel("MenuStart");
		sonidoMenu music = Level.Make("Music").AddComponent<sonidoMenu>();
		Host.Frame();
		Application.LoadLevel("LevelSelection");
		Level.Make("Music").AddComponent<sonidoMenu>();
		Host.Frame();
		// A second music object made in another menu scene leaves only the first one, and a level
		// scene ends up with none.
		Assert.Equal(new Object[] { music }, Object.FindObjectsOfType(typeof(sonidoMenu)));
		Application.LoadLevel("World 1 - Level 1");
		Level.Make("Music").AddComponent<sonidoMenu>();
		Host.Frame();
		Assert.Empty(Object.FindObjectsOfType(typeof(sonidoMenu)));
	}

	[Fact]
	public void CreditsCloseAndSound()
	{
		Application.LoadLevel("Creditos");
		Level.Camera();
		Level.Make("Botones").AddComponent<BtnsCreditos>();
		// The close icon reuses PowerShop with LevelToLoad set to "MenuStart".
		Level.Button("CloseIcon").AddComponent<PowerShop>().LevelToLoad = "MenuStart";
		Level.Button("ButtonSound").AddComponent<QuitSound>();
		Host.Frame();
		Click("ButtonSound");
		Assert.Equal(0, AudioListener.volume);
		Click("CloseIcon");
		Assert.Equal("MenuStart", Application.loadedLevelName);
	}

	/// <summary>
	/// Builds level selection for the given world label: five boxes with a record label, a number
	/// and three stars at alpha 0.3, and a locked cover on boxes 2 to 5. Then the navigation
	/// buttons, followed by Host.Run(0.1f).
	/// </summary>
	static void LevelSelection(string world)
	{
		Application.LoadLevel("LevelSelection");
		Level.Camera();
		Level.Text("NumberWorld", null, world);
		for (int n = 1; n <= 5; n++)
		{
			GameObject box = Level.Button("RecuadroL" + n);
			Level.Text("RecordNumber", box);
			Level.Text("NumberLevel", box, n.ToString());
			for (int s = 1; s <= 3; s++) Level.Make("Star" + s, box).AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.3f);
			if (n > 1) Level.Make("RecuadroDesactivado", box);
			box.AddComponent<LevelSelect>();
		}
		Level.Text("TotalScore").gameObject.AddComponent<TotalScore>();
		Level.Button("ButtonNext").AddComponent<ButtonNextWorld>();
		Level.Button("ButtonBack").AddComponent<ButtonNextWorld>();
		Level.Make("Botones").AddComponent<BtnsLvSel>();
		Level.Button("ButtonCharacter").AddComponent<CharacterSelection>();
		Level.Button("homeIcon").AddComponent<PowerShop>().LevelToLoad = "MenuStart";
		Level.Button("ButtonSound").AddComponent<QuitSound>();
		Level.Button("ButtonShop").AddComponent<PowerShop>();
		Host.Run(0.1f);
	}

	[Fact]
	public void LevelBoxesShowScoresStarsAndOpenInOrder()
	{
		// Trace: level 1 best is 120 and the infinite level is 30, so the total score is 150. Only
		// star 2 of level 1 lights.
		PlayerPrefs.SetInt("bestScoreWorld 1 - Level 1", 120);
		PlayerPrefs.SetInt("Star2World 1 - Level 1", 2);
		PlayerPrefs.SetInt("bestScoreWorld 1 - Level Infinite", 30);
		LevelSelection("World 1");
		Assert.Equal("120", Text("RecuadroL1/RecordNumber"));
		Assert.Equal(1, Alpha("RecuadroL1/Star2"));
		Assert.Equal(0.3f, Alpha("RecuadroL1/Star1"));
		Assert.Equal("150", Text("TotalScore"));
		// Level 2 is unlocked by level 1's score, while level 3 stays locked and a click on it
		// loads nothing new.
		Assert.False(Active("RecuadroL2/RecuadroDesactivado"));
		Assert.True(Active("RecuadroL3/RecuadroDesactivado"));
		Click("RecuadroL3");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Click("RecuadroL2");
		Assert.Equal("World 1 - Level 2", Application.loadedLevelName);
	}

	[Fact]
	public void NextWorldOnlyOnceLevel5IsPassed()
	{
		// A Level 5 best of 1 does not open the next world, but 2 does. ButtonBack is at full
		// alpha, and from World 2 it goes back to LevelSelection.
		PlayerPrefs.SetInt("bestScoreWorld 1 - Level 5", 1);
		LevelSelection("World 1");
		Assert.Equal(1, Alpha("ButtonBack"));
		Click("ButtonNext");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		PlayerPrefs.SetInt("bestScoreWorld 1 - Level 5", 2);
		LevelSelection("World 1");
		Click("ButtonNext");
		Assert.Equal("LevelSelectionW2", Application.loadedLevelName);
		LevelSelection("World 2");
		Click("ButtonBack");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectionButtons()
	{
		LevelSelection("World 1");
		Click("ButtonSound");
		Assert.Equal(0, AudioListener.volume);
		Click("ButtonCharacter");
		Assert.Equal("SelectPJ", Application.loadedLevelName);
		LevelSelection("World 1");
		Click("homeIcon");
		Assert.Equal("MenuStart", Application.loadedLevelName);
		LevelSelection("World 1");
		Click("ButtonShop");
		Assert.Equal("PowerShop", Application.loadedLevelName);
	}

	/// <summary>
	/// Builds the character shop with three boxes, each with a price bar, a locked cover and a
	/// hidden confirm dialog. Prices follow 100 * (i * i + 1): Finn 100, PJ0 200, PJ1 500.
	/// </summary>
	static void SelectPJ()
	{
		Application.LoadLevel("SelectPJ");
		Level.Camera();
		TextMesh total = Level.Text("MarcadorMonedas");
		total.gameObject.AddComponent<TotalMonedas>();
		GameObject personaje = Level.Make("Personaje");
		personaje.AddComponent<Personajes>();
		foreach (string name in Level.Characters) Level.Make(name, personaje);
		GameObject[] boxes = new GameObject[3];
		string[] names = { "RecuadroFinn", "RecuadroPJ0", "RecuadroPJ1" };
		for (int i = 0; i < 3; i++)
		{
			boxes[i] = Level.Button(names[i]);
			boxes[i].AddComponent<ComprarPJySel>().PrecioPJ = 100 * (i * i + 1);
			Level.Text("PrecioPJText", Level.Make("BarraPrecioPJ", boxes[i]));
			Level.Make("RecuadroDesactivado", boxes[i]);
			GameObject dialog = Level.Make("AceptOrCancel", boxes[i], false);
			Level.Text("Precio", dialog);
			Level.Button("BtnYes", dialog).AddComponent<BuyPJyOn>();
			Level.Button("BtnNot", dialog).AddComponent<BuyPJyOn>();
		}
		Level.Make("Comprados").AddComponent<PJcomprados>().PersonajesRecuadro = boxes;
		Host.Frame();
	}

	[Fact]
	public void CharacterShopBuysAndSelects()
	{
		PlayerPrefs.SetInt("totalCoins", 300);
		SelectPJ();
		Assert.Equal("300", Text("MarcadorMonedas"));
		Assert.Equal("200", Text("RecuadroPJ0/BarraPrecioPJ/PrecioPJText"));
		Assert.True(Level.Find("Personaje/Finn").activeSelf);
		// With 300 coins, PJ1 at 500 opens no dialog, while PJ0 at 200 shows its price. BtnNot
		// closes the dialog and spends nothing.
		Click("RecuadroPJ1");
		Assert.False(Active("RecuadroPJ1/AceptOrCancel"));
		Click("RecuadroPJ0");
		Assert.True(Active("RecuadroPJ0/AceptOrCancel"));
		Assert.Equal("200", Text("RecuadroPJ0/AceptOrCancel/Precio"));
		Click("RecuadroPJ0/AceptOrCancel/BtnNot");
		Assert.False(Active("RecuadroPJ0/AceptOrCancel"));
		Assert.Equal(300, PlayerPrefs.GetInt("totalCoins"));

		Click("RecuadroPJ0");
		// Buying costs 200 (300 to 100), marks PJ0 as bought and hides its price bar, but does not
		// select it.
		Click("RecuadroPJ0/AceptOrCancel/BtnYes");
		Assert.Equal(100, PlayerPrefs.GetInt("totalCoins"));
		Assert.True(PlayerPrefs.HasKey("RecuadroPJ0Comprado"));
		Assert.Equal("100", Text("MarcadorMonedas"));
		Assert.False(Active("RecuadroPJ0/AceptOrCancel"));
		Assert.False(Active("RecuadroPJ0/BarraPrecioPJ"));
		Assert.False(PlayerPrefs.HasKey("PJseleccionado"));

		// Clicking a bought box selects it and shows its character.
		Click("RecuadroPJ0");
		Assert.Equal("RecuadroPJ0", PlayerPrefs.GetString("PJseleccionado"));
		Assert.True(Active("Personaje/Jake"));
		Assert.False(Active("Personaje/Finn"));

		// On rebuild, the purchase and the selection are read back from PlayerPrefs.
		SelectPJ();
		Assert.False(Active("RecuadroPJ0/BarraPrecioPJ"));
		Assert.False(Active("RecuadroPJ0/RecuadroDesactivado"));
		Assert.True(Active("RecuadroPJ1/BarraPrecioPJ"));
		Assert.True(Active("Personaje/Jake"));
		Click("RecuadroFinn");
		Assert.True(Active("Personaje/Finn"));
	}

	[Fact]
	public void TotalCoinsOnAUiText()
	{
		GameObject text = Level.Make("Text");
		text.AddComponent<UnityEngine.UI.Text>();
		// With no totalCoins saved, the total shows "0", here through a UI Text instead of a
		// TextMesh.
		text.AddComponent<TotalMonedas>();
		Host.Frame();
		Assert.Equal("0", text.GetComponent<UnityEngine.UI.Text>().text);
	}
}
