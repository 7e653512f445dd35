/*
 * Exercises one level scene end to end: running and jumping, pause, pads, scoring, stars, the
 * chest, winning and losing, powers, save points and labels. Each test sets PlayerPrefs first when
 * it needs saved progress, builds the scene with Level.Build, and lets the scene start with
 * Host.Frame before any Tap, Click, Trigger or Collide. Assertions read back velocities, texts,
 * alphas, active flags and PlayerPrefs keys. The private helpers find the character, make
 * collidable props and spend one power the way the powers panel does.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Scene
{
	/// <summary>
	/// Scene name shared by most tests; it is also the suffix or prefix of the per-level
	/// PlayerPrefs keys, such as "Star1" + Nivel and Nivel + "SavePoint".
	/// </summary>
	const string Nivel = "World 1 - Level 1";

	/// <summary>
	/// Looked up by name on each call rather than cached, because several tests rebuild the scene
	/// and a cached reference would point into the old one.
	/// </summary>
	static ControladorPersonaje Controlador() { return GameObject.Find("Personaje").GetComponent<ControladorPersonaje>(); }

	static Rigidbody2D Cuerpo2D() { return GameObject.Find("Personaje").GetComponent<Rigidbody2D>(); }

	/// <summary>
	/// Makes a named prop at (x, 0, 0) with a CircleCollider2D, so that Host.Collide and
	/// Host.Trigger have a collider to work with; x defaults to the origin.
	/// </summary>
	static GameObject Thing(string name, float x = 0)
	{
		GameObject o = Level.Make(name);
		o.transform.position = new Vector3(x, 0, 0);
		o.AddComponent<CircleCollider2D>();
		return o;
	}

	/// <summary>
	/// Returns the component T on a power's tile in the powers panel, for example
	/// Power&lt;PowerIman&gt;("Iman"), so tests can read that power's activation flag.
	/// </summary>
	static T Power<T>(string tile) where T : Component { return Level.Find("Main Camera/PanelPowers/FondoVerde" + tile).GetComponent<T>(); }

	/// <summary>Uses one of that power from its tile, as the powers panel does.</summary>
	static void UsePower(string tile)
	{
		// The panel is switched on for the click and switched off again afterwards, so the level
		// is left with the panel hidden.
		GameObject panel = Level.Find("Main Camera/PanelPowers");
		panel.SetActive(true);
		Host.Frame();
		// Writes a count of one straight into the tile's label, so the click has a power to spend
		// whatever the saved stock is.
		Level.Find("Main Camera/PanelPowers/FondoVerde" + tile + "/Cantidad").GetComponent<TextMesh>().text = "1";
		Click("Main Camera/PanelPowers/FondoVerde" + tile);
		panel.SetActive(false);
	}

	[Fact]
	public void RunningStartsOnTheFirstTapAndJumps()
	{
		// The saved selection "RecuadroPJ3" is expected to show the BMO body and hide Finn.
		PlayerPrefs.SetString("PJseleccionado", "RecuadroPJ3");
		Level.Build(Nivel);
		GameObject ball = Level.Make("Ball");
		ball.AddComponent<BallRota>();
		Host.Frame();
		Assert.True(Active("Personaje/BMO"));
		Assert.False(Active("Personaje/Finn"));
		Assert.Equal("BMO", Controlador().NomPJDesdeScripPJs);
		Rigidbody2D body = Cuerpo2D();
		// The first tap only starts the run: x velocity becomes 7 and y stays 0, so that tap gives
		// no jump.
		Tap();
		Host.Frame();
		Assert.Equal(7, body.velocity.x);
		Assert.Equal(0, body.velocity.y);
		Assert.True(ball.transform.position.x < 0);

		// The second tap jumps with a y velocity of 15.
		Tap();
		Assert.Equal(15, body.velocity.y);
		// y is set back to 0 before each later tap, so the next assertion can tell whether that
		// tap made a new jump.
		body.velocity = new Vector2(body.velocity.x, 0);
		// While still airborne, another tap is expected to leave y at 0.
		Tap();
		Assert.Equal(0, body.velocity.y);
		// Touching a "Suelo" prop allows a jump again.
		Host.Collide(Thing("Suelo"), Level.Cuerpo());
		Tap();
		Assert.Equal(15, body.velocity.y);
		body.velocity = new Vector2(body.velocity.x, 0);
		// With the flying helmet power active, a tap jumps again, even though the character has
		// not landed.
		UsePower("CascoFly");
		Tap();
		Assert.Equal(15, body.velocity.y);
	}

	[Fact]
	public void TapsWhilePausedDoNothing()
	{
		Level.Build(Nivel);
		Host.Frame();
		// While paused, taps must not start the run.
		Click("Main Camera/ButtonPause");
		Tap();
		Assert.Equal(0, Cuerpo2D().velocity.x);
		Click("Main Camera/PanelPaused/Play");
		// Right after Play, taps are still ignored. Only after Host.Run(0.2f) does a tap start the
		// run at x velocity 7.
		Tap();
		Assert.Equal(0, Cuerpo2D().velocity.x);
		Host.Run(0.2f);
		Tap();
		Assert.Equal(7, Cuerpo2D().velocity.x);
	}

	[Fact]
	public void PadsAndCamera()
	{
		Level.Build(Nivel);
		GameObject salto = Thing("Hongo");
		salto.AddComponent<PlatSalto>();
		GameObject propulsora = Thing("Propulsora");
		Level.Make("Flechas", propulsora).AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.3f);
		propulsora.AddComponent<PlataformaPropulsora>();
		Level.Find("Main Camera").AddComponent<SeguirPersonaje>().personaje = GameObject.Find("Personaje").transform;
		Host.Frame();
		Tap();
		Host.Collide(salto, Level.Cuerpo());
		// The "Hongo" pad sets the vertical velocity to 23.8.
		Assert.Equal(23.8f, Cuerpo2D().velocity.y);
		Host.Collide(propulsora, Level.Cuerpo());
		Host.Frame();
		// The propulsion pad is expected to bring x velocity to 10, compared to 3 decimal places,
		// and to raise the alpha of its "Flechas" child from 0.3 to 1.
		Assert.Equal(10, Cuerpo2D().velocity.x, 3);
		Assert.Equal(1, Alpha("Propulsora/Flechas"));
		// With the character moved to x 12, the camera follower is expected to sit at x 17, which
		// is 5 units ahead.
		GameObject.Find("Personaje").transform.position = new Vector3(12, 0, 0);
		Host.Frame();
		Assert.Equal(17, GameObject.Find("Main Camera").transform.position.x);
	}

	[Fact]
	public void CoinsBlocksStarsAndChestScore()
	{
		Level.Build(Nivel);
		GameObject coin = Level.Coin(5);
		GameObject block = Thing("Bloque");
		block.AddComponent<Bloque>();
		GameObject star = Level.Star(1);
		Host.Frame();
		// Score trace: the first coin gives 5 points and 1 coin.
		Host.Trigger(coin, Level.Cuerpo());
		Assert.Equal("5", Text("Main Camera/MarcadorPuntuacion"));
		Assert.Equal("1", Text("Main Camera/MarcadorMonedas"));
		UsePower("Coinsx2");
		// With Coinsx2 active, the next coin still adds 5 points (total 10) but adds 2 coins
		// (total 3).
		Host.Trigger(Level.Coin(6), Level.Cuerpo());
		Assert.Equal("10", Text("Main Camera/MarcadorPuntuacion"));
		Assert.Equal("3", Text("Main Camera/MarcadorMonedas"));

		// Hitting the block twice adds only 1 point in all (10 to 11), so the second hit adds
		// nothing.
		Host.Collide(block, Level.Cuerpo());
		Host.Collide(block, Level.Cuerpo());
		Assert.Equal("11", Text("Main Camera/MarcadorPuntuacion"));
		// The star adds 101 points (11 to 112), lights StarUI1 and destroys the star object.
		Host.Trigger(star, Level.Cuerpo());
		Assert.Equal("112", Text("Main Camera/MarcadorPuntuacion"));
		Assert.Equal(1, Alpha("Main Camera/StarUI1"));
		Assert.True(star == null);

		// The activator shows the chest. Collecting it after a frame adds 25 points (112 to 137)
		// and 10 coins (3 to 13), and plays the coin animation on the character.
		Host.Trigger(GameObject.Find("ActivadorCofre"), Level.Cuerpo());
		Assert.True(Active("PadreActivadorCofre/Cofre"));
		Host.Frame();
		Host.Trigger(Level.Find("PadreActivadorCofre/Cofre"), Level.Cuerpo());
		Assert.Equal("137", Text("Main Camera/MarcadorPuntuacion"));
		Assert.Equal("13", Text("Main Camera/MarcadorMonedas"));
		Assert.True(Level.Find("Personaje/AlmacenadorMonedas").GetComponent<Animation>().IsPlaying("CofreAnimMonedas"));
	}

	[Fact]
	public void SavedStarsCountAtStart()
	{
		// Two saved stars (1 and 3) add 100 each at start, giving a score of 200. Star 1 already
		// saved removes its in-game object and lights StarUI1, while unsaved star 2 stays in play
		// with its UI at alpha 0.3.
		PlayerPrefs.SetInt("Star1" + Nivel, 1);
		PlayerPrefs.SetInt("Star3" + Nivel, 3);
		Level.Build(Nivel);
		Level.Star(1);
		Level.Star(2);
		Host.Frame();
		Assert.Equal("200", Text("Main Camera/MarcadorPuntuacion"));
		Assert.Null(GameObject.Find("StarInGame1"));
		Assert.NotNull(GameObject.Find("StarInGame2"));
		Assert.Equal(1, Alpha("Main Camera/StarUI1"));
		Assert.Equal(0.3f, Alpha("Main Camera/StarUI2"));
	}

	[Fact]
	public void AfterALevelLoadPostsReachOnlyTheNewScene()
	{
		Level.Build(Nivel);
		Host.Frame();
		// Keeps the first scene's score label, to show that a coin in the rebuilt scene updates
		// only the new label and the old one stays at "0".
		TextMesh old = Level.Find("Main Camera/MarcadorPuntuacion").GetComponent<TextMesh>();
		Level.Build(Nivel);
		GameObject coin = Level.Coin(5);
		Host.Frame();
		Host.Trigger(coin, Level.Cuerpo());
		Assert.Equal("5", Text("Main Camera/MarcadorPuntuacion"));
		Assert.Equal("0", old.text);
	}

	[Fact]
	public void ATrapEndsTheRunAsALoss()
	{
		Level.Build(Nivel);
		GameObject trap = Thing("Trap");
		trap.AddComponent<MuertePJ>();
		GameObject star = Level.Star(1);
		Level.Star(2);
		Host.Frame();
		Tap();
		// A coin and star 1 are collected before the trap.
		Host.Trigger(Level.Coin(3), Level.Cuerpo());
		Host.Trigger(star, Level.Cuerpo());
		// Hitting the trap shows a loss. The animator flag is set, speed and jump force drop to 0
		// and the body turns kinematic. The loss panel reports zero score and coins and dims the
		// next-level button. Yet star 1, collected in this run, is still stored in PlayerPrefs and
		// shown as a final star.
		Host.Collide(trap, Level.Cuerpo());
		Assert.True(Level.Find("Personaje/Finn").GetComponent<Animator>().GetBool("HaMuerto"));
		Assert.Equal(0, Controlador().velocidad);
		Assert.Equal(0, Controlador().fuerzaSalto);
		Assert.True(Cuerpo2D().isKinematic);
		Assert.True(Level.Find("Main Camera/LevelCleared").GetComponent<Animation>().IsPlaying("LvlCleared"));
		Assert.Equal("    YOU LOSE", Text("Main Camera/LevelCleared/TextoPanel"));
		Assert.Equal("    YOU LOSE", Text("Main Camera/LevelCleared/TextoPanelSombra"));
		Assert.Equal("Score: 0", Text("Main Camera/LevelCleared/Score"));
		Assert.Equal("Earned coins: 0", Text("Main Camera/LevelCleared/CoinsWon"));
		Assert.Equal("Best Score: 0", Text("Main Camera/LevelCleared/BestScore"));
		Assert.Equal("Total coins: 0", Text("Main Camera/LevelCleared/TotalCoins"));
		Assert.Equal(0, Alpha("Main Camera/LevelCleared/ButtonNextLevel"));
		Assert.Equal("Failed", Level.Find("Main Camera").GetComponent<AudioSource>().playedOneShot.name);
		Assert.True(PlayerPrefs.HasKey("Star1" + Nivel));
		Assert.False(PlayerPrefs.HasKey("Star2" + Nivel));
		Assert.True(Active("Main Camera/LevelCleared/FinalStar1"));
		Assert.False(Active("Main Camera/ButtonPause"));
	}

	[Fact]
	public void TheShieldSavesFromTrapsButNotFromTheBottom()
	{
		Level.Build(Nivel);
		GameObject trap = Thing("Trap");
		trap.AddComponent<MuertePJ>();
		GameObject bottom = Thing("Destructor");
		bottom.AddComponent<Destructor>();
		Host.Frame();
		Tap();
		// With the shield up, the trap leaves speed at 7 and the panel keeps its win text.
		UsePower("Escudo");
		Host.Collide(trap, Level.Cuerpo());
		Assert.Equal(7, Controlador().velocidad);
		Assert.Equal("LEVEL CLEARED", Text("Main Camera/LevelCleared/TextoPanel"));
		// The bottom destructor still removes the character and shows the loss text.
		Host.Trigger(bottom, Level.Cuerpo());
		Assert.Null(GameObject.Find("Personaje"));
		Assert.Equal("    YOU LOSE", Text("Main Camera/LevelCleared/TextoPanel"));
	}

	[Fact]
	public void TheFlagWinsTheLevel()
	{
		// Saved state before the run: best score 100, total coins 40, and a save point holding 1
		// coin and 5 points.
		PlayerPrefs.SetInt("bestScore" + Nivel, 100);
		PlayerPrefs.SetInt("totalCoins", 40);
		PlayerPrefs.SetInt(Nivel + "SavePoint", 1);
		PlayerPrefs.SetInt(Nivel + "SaveUltimasMonedas", 1);
		PlayerPrefs.SetInt(Nivel + "SaveUltimoPunaje", 5);
		Level.Build(Nivel);
		GameObject star = Level.Star(2);
		Host.Frame();
		Tap();
		// Run trace: the coin gives 5 and star 2 gives 101, so the score is 106. That beats the
		// best of 100 and is stored. Total coins become 40 + 1 = 41, the extras panel shows, star
		// 2 is saved, and the three save-point keys are deleted.
		Host.Trigger(Level.Coin(3), Level.Cuerpo());
		Host.Trigger(star, Level.Cuerpo());
		Host.Trigger(GameObject.Find("Bandera"), Level.Cuerpo());
		Assert.True(GameObject.Find("Bandera").GetComponent<HaGanado>().gana);
		Assert.Equal(0, Controlador().velocidad);
		Assert.Equal("Score: 106", Text("Main Camera/LevelCleared/Score"));
		Assert.Equal("Earned coins: 1", Text("Main Camera/LevelCleared/CoinsWon"));
		Assert.Equal("Best Score: 106", Text("Main Camera/LevelCleared/BestScore"));
		Assert.Equal("Total coins: 41", Text("Main Camera/LevelCleared/TotalCoins"));
		Assert.Equal(106, PlayerPrefs.GetInt("bestScore" + Nivel));
		Assert.Equal(41, PlayerPrefs.GetInt("totalCoins"));
		Assert.True(Active("Main Camera/LevelCleared/ExtrasPanel"));
		Assert.True(PlayerPrefs.HasKey("Star2" + Nivel));
		Assert.False(PlayerPrefs.HasKey(Nivel + "SavePoint"));
		Assert.False(PlayerPrefs.HasKey(Nivel + "SaveUltimasMonedas"));
		Assert.False(PlayerPrefs.HasKey(Nivel + "SaveUltimoPunaje"));
		Assert.Equal("Winner", Level.Find("Main Camera").GetComponent<AudioSource>().playedOneShot.name);
	}

	[Fact]
	public void OnlyAHigherScoreIsTheBest()
	{
		// The run scores 5, under the stored best of 500, so the best stays 500 and the extras
		// panel stays hidden.
		PlayerPrefs.SetInt("bestScore" + Nivel, 500);
		Level.Build(Nivel);
		Host.Frame();
		Host.Trigger(Level.Coin(3), Level.Cuerpo());
		Host.Trigger(GameObject.Find("Bandera"), Level.Cuerpo());
		// The flag is triggered twice, yet total coins end at 1, so a second trigger does not pay
		// out again.
		Host.Trigger(GameObject.Find("Bandera"), Level.Cuerpo());
		Assert.Equal("Best Score: 500", Text("Main Camera/LevelCleared/BestScore"));
		Assert.Equal(500, PlayerPrefs.GetInt("bestScore" + Nivel));
		Assert.Equal(1, PlayerPrefs.GetInt("totalCoins"));
		Assert.False(Active("Main Camera/LevelCleared/ExtrasPanel"));

		// After Host.Reset the stored 500 is gone: a run scoring 0 still writes the key, with the
		// value 0, and shows no extras panel.
		Host.Reset();
		Level.Build(Nivel);
		Host.Frame();
		Host.Trigger(GameObject.Find("Bandera"), Level.Cuerpo());
		Assert.Equal(0, PlayerPrefs.GetInt("bestScore" + Nivel));
		Assert.True(PlayerPrefs.HasKey("bestScore" + Nivel));
		Assert.False(Active("Main Camera/LevelCleared/ExtrasPanel"));
	}

	[Fact]
	public void EndPanelButtons()
	{
		Level.Build("World 1 - Level 5");
		Host.Frame();
		// Before the flag is reached, the next-level button leaves Level 5 loaded. After winning,
		// it moves to World 2 - Level 1.
		Click("Main Camera/LevelCleared/ButtonNextLevel");
		Assert.Equal("World 1 - Level 5", Application.loadedLevelName);
		Host.Trigger(GameObject.Find("Bandera"), Level.Cuerpo());
		Click("Main Camera/LevelCleared/ButtonNextLevel");
		Assert.Equal("World 2 - Level 1", Application.loadedLevelName);

		Level.Build("World 2 - Level 1");
		Host.Frame();
		Click("Main Camera/LevelCleared/ButtonPlayAgain");
		Assert.Equal("World 2 - Level 1", Application.loadedLevelName);

		// With a best score of 2 on World 1 - Level 5, the menu button opens the World 2 level
		// selection.
		PlayerPrefs.SetInt("bestScoreWorld 1 - Level 5", 2);
		Level.Build("World 2 - Level 1");
		Host.Frame();
		Click("Main Camera/LevelCleared/ButtonMenu");
		Assert.Equal("LevelSelectionW2", Application.loadedLevelName);
	}

	[Fact]
	public void PauseResumeAndRestart()
	{
		Level.Build(Nivel);
		Host.Frame();
		Click("Main Camera/ButtonPause");
		// Pausing is expected to stop time, pause audio, show the pause panel and hide both the
		// pause and power buttons.
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
		Assert.True(Active("Main Camera/PanelPaused"));
		Assert.False(Active("Main Camera/ButtonPause"));
		Assert.False(Active("Main Camera/ButtonActivarPoder"));
		PauseButtons pause = Level.Find("Main Camera/ButtonPause").GetComponent<PauseButtons>();
		Assert.True(pause.pause);
		Click("Main Camera/PanelPaused/Play");
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.False(Active("Main Camera/PanelPaused"));
		Assert.True(Active("Main Camera/ButtonPause"));
		// After Play, time and audio resume at once, but the pause flag stays true until
		// Host.Run(0.2f). This is the delay that blocks taps in TapsWhilePausedDoNothing.
		Assert.True(pause.pause);
		Host.Run(0.2f);
		Assert.False(pause.pause);

		Click("Main Camera/ButtonPause");
		// Replay restores time and audio and reloads the same level, so objects of the old scene
		// such as the camera are no longer found.
		Click("Main Camera/PanelPaused/Replay");
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.Equal(Nivel, Application.loadedLevelName);
		Assert.Null(GameObject.Find("Main Camera"));
	}

	[Fact]
	public void PausePanelButtons()
	{
		Level.Build(Nivel);
		Host.Frame();
		Click("Main Camera/ButtonPause");
		// The sound toggle mutes AudioListener.volume and dims its button to alpha 0.55.
		Click("Main Camera/PanelPaused/ButtonSound");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(0.55f, Alpha("Main Camera/PanelPaused/ButtonSound"));
		// Leaving for another scene from the pause panel is expected to restore time and audio
		// first; each button is tried in a freshly built level.
		Click("Main Camera/PanelPaused/ButtonCharacter");
		Assert.Equal("SelectPJ", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Level.Build(Nivel);
		Host.Frame();
		Click("Main Camera/ButtonPause");
		Click("Main Camera/PanelPaused/ButtonShop");
		Assert.Equal("PowerShop", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void PowersAreUsedAndTimed()
	{
		string[] powers = { "Iman", "Escudo", "Coinsx2", "CascoFly", "GreatChange" };
		// Timer objects use the same names as the tiles except "Fly", whose tile is "CascoFly",
		// which is why the names are kept in two arrays.
		string[] timers = { "Iman", "Escudo", "Coinsx2", "Fly", "GreatChange" };
		foreach (string power in powers) PlayerPrefs.SetInt("CantidadPower" + power, 1);
		Level.Build(Nivel);
		Host.Frame();
		// Opening the powers panel stops time and sets the pause flag while the panel is open.
		Click("Main Camera/ButtonActivarPoder");
		Assert.True(Active("Main Camera/PanelPowers"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Level.Find("Main Camera/ButtonPause").GetComponent<PauseButtons>().pause);
		foreach (string power in powers)
		{
			// Each click spends the one saved power, setting both its label and its PlayerPrefs
			// count to 0.
			Click("Main Camera/PanelPowers/FondoVerde" + power);
			Assert.Equal("0", Text("Main Camera/PanelPowers/FondoVerde" + power + "/Cantidad"));
			Assert.Equal(0, PlayerPrefs.GetInt("CantidadPower" + power));
		}
		Assert.True(Active("Personaje/Finn/Cuerpo/Casco_de_alas"));
		Click("Main Camera/PanelPowers/CloseButton");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Active("Main Camera/PanelPowers"));
		// Timer trace: after 1 second every timer reads 00:11. After 9 more seconds the magnet
		// reads 00:02. After 3 more seconds every power is off, every timer dims to alpha 0.1764,
		// and the helmet and magnet effect are hidden.
		Host.Run(1);
		Assert.False(Level.Find("Main Camera/ButtonPause").GetComponent<PauseButtons>().pause);
		foreach (string timer in timers)
			Assert.Equal("00:11", Text("Main Camera/TimerPower" + timer + "/TimeOf" + timer + "Power"));
		Assert.True(Power<PowerIman>("Iman").activarPowerIman && Power<PowerEscudo>("Escudo").activarPowerEscudo
			&& Power<PowerCoinsx2>("Coinsx2").activarPowerCoinsx2 && Power<PowerFly>("CascoFly").activarPowerFly
			&& Power<PowerGreatChange>("GreatChange").activarPowerGreatChange);
		Assert.True(Active("Personaje/EffectStarsIman"));
		Host.Run(9);
		Assert.Equal("00:02", Text("Main Camera/TimerPowerIman/TimeOfImanPower"));
		Host.Run(3);
		Assert.False(Power<PowerIman>("Iman").activarPowerIman || Power<PowerEscudo>("Escudo").activarPowerEscudo
			|| Power<PowerCoinsx2>("Coinsx2").activarPowerCoinsx2 || Power<PowerFly>("CascoFly").activarPowerFly
			|| Power<PowerGreatChange>("GreatChange").activarPowerGreatChange);
		foreach (string timer in timers) Assert.Equal(0.1764f, Alpha("Main Camera/TimerPower" + timer));
		Assert.False(Active("Personaje/Finn/Cuerpo/Casco_de_alas"));
		Assert.False(Active("Personaje/EffectStarsIman"));

		Click("Main Camera/ButtonActivarPoder");
		// With none left, a click on the magnet tile does not activate it.
		Click("Main Camera/PanelPowers/FondoVerdeIman");
		Assert.False(Power<PowerIman>("Iman").activarPowerIman);
		Assert.Equal("0", Text("Main Camera/PanelPowers/FondoVerdeIman/Cantidad"));
	}

	[Fact]
	public void TheMagnetDrawsCoins()
	{
		Level.Build(Nivel);
		GameObject coin = Level.Coin(5);
		coin.AddComponent<PowerImanToItem>();
		Host.Frame();
		// The magnet power widens the coin's collider radius from 0.65 to 8.68.
		Assert.Equal(0.65f, coin.GetComponent<CircleCollider2D>().radius);
		UsePower("Iman");
		Host.Frame();
		Assert.Equal(8.68f, coin.GetComponent<CircleCollider2D>().radius);
		// The score counts at the trigger (5). The coin is then expected at an x between 0.1 and
		// 4.9 after 0.2 seconds, and gone 0.4 seconds later.
		Host.Trigger(coin, Level.Cuerpo());
		Assert.Equal("5", Text("Main Camera/MarcadorPuntuacion"));
		Host.Run(0.2f);
		Assert.InRange(coin.transform.position.x, 0.1f, 4.9f);
		Host.Run(0.4f);
		Assert.True(coin == null);
	}

	[Fact]
	public void GreatChangeTurnsTrapsIntoCoinsWhileItLasts()
	{
		// Both the trap parent and the replacement item are registered as assets before the level
		// is built, so the power can create them.
		GameObject padre = Level.Make("padreTrap");
		padre.AddComponent<VerifActivTrap>();
		Host.PutAsset("padreTrap", padre);
		GameObject item = Level.Coin(0);
		item.AddComponent<DeleteItem>();
		Host.PutAsset("ItemOfTrap", item);
		Level.Build(Nivel);
		GameObject trap = Thing("Trap", 20);
		trap.tag = "Trap";
		trap.AddComponent<MuertePJ>();
		Host.Frame();
		// With the power on, a coin named "Item" appears at the trap's x of 20. The trap is
		// deactivated and parented under "padreTrap", and the coin is worth 5 points.
		UsePower("GreatChange");
		Host.Frame();
		GameObject coin = GameObject.Find("Item");
		Assert.Equal(20, coin.transform.position.x);
		Assert.False(trap.activeSelf);
		Assert.Equal("padreTrap", trap.transform.parent.name);
		Host.Frame();
		Host.Trigger(coin, Level.Cuerpo());
		Assert.Equal("5", Text("Main Camera/MarcadorPuntuacion"));

		// Switching the flag off restores the trap, active and with no parent, and destroys the
		// coin and the trap parent.
		Power<PowerGreatChange>("GreatChange").activarPowerGreatChange = false;
		Host.Frame();
		Assert.True(trap.activeSelf);
		Assert.Null(trap.transform.parent);
		Assert.True(coin == null);
		Assert.Null(GameObject.Find("padreTrap"));
	}

	[Fact]
	public void TheCardOfPowerGivesOneReward()
	{
		Level.Build(Nivel);
		GameObject card = Thing("Card");
		card.AddComponent<OnTriggerCard>();
		Host.Frame();
		// The card stops time, shows the card panel, hides the pause button and destroys itself.
		Host.Trigger(card, Level.Cuerpo());
		Assert.Equal(0, Time.timeScale);
		Assert.True(Active("Main Camera/CardOfPower"));
		Assert.False(Active("Main Camera/ButtonPause"));
		Assert.True(card == null);
		Host.Frame();
		Click("Main Camera/CardOfPower/CardPowerInterrogation");
		int coins = int.Parse(Text("Main Camera/MarcadorMonedas")), powers = 0;
		foreach (string power in new[] { "Iman", "Escudo", "Coinsx2", "CascoFly", "GreatChange" }) powers += PlayerPrefs.GetInt("CantidadPower" + power);
		// The reward is exactly one of two kinds: 10 to 50 coins in steps of 10 with no power, or
		// no coins and exactly one power. The panel text is expected to match whichever was given.
		Assert.True(coins % 10 == 0 && coins >= 10 && coins <= 50 && powers == 0 || coins == 0 && powers == 1);
		Assert.Equal(coins > 0 ? "You won " + coins + " coins!" : "You won a power!", Text("Main Camera/CardOfPower/SuperiorText"));
		Assert.True(Active("Main Camera/CardOfPower/ButtonsPlay"));
		Host.Frame();
		Click("Main Camera/CardOfPower/ButtonsPlay");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Active("Main Camera/CardOfPower"));
		Assert.True(Active("Main Camera/ButtonPause"));
	}

	/// <summary>
	/// Builds the level with a save point: a trigger under "SavedPoint" and a return point at (30,
	/// 2). When prompt is true, it also adds the confirm dialog, whose Yes and No buttons each
	/// carry SavePointButtons, and the activator that opens it.
	/// </summary>
	static void SavePointLevel(bool prompt)
	{
		Level.Build(Nivel);
		GameObject saved = Level.Make("SavedPoint");
		Thing("Trigger").transform.parent = saved.transform;
		Level.Find("SavedPoint/Trigger").AddComponent<SavePoint>();
		Level.Make("PointReturn", saved).transform.position = new Vector3(30, 2, 0);
		if (prompt)
		{
			GameObject confirm = Level.Make("ConfirmStartSaved");
			Level.Text("LoseStar1", confirm, "You lose star 1");
			Level.Text("LoseStar2", confirm, "You lose star 2");
			Level.Make("ButtonInfo", confirm);
			Level.Button("ButtonYes", confirm).AddComponent<SavePointButtons>();
			Level.Button("ButtonNo", confirm).AddComponent<SavePointButtons>();
			Level.Make("Activador").AddComponent<SavePointActivator>();
		}
		Host.Frame();
	}

	[Fact]
	public void SavePointsSaveAndRestore()
	{
		SavePointLevel(false);
		// Reaching the save point stores 1 coin and 5 points. A second pass after another coin
		// leaves the stored score at 5, so only the first pass saves.
		Host.Trigger(Level.Coin(3), Level.Cuerpo());
		Host.Trigger(Level.Find("SavedPoint/Trigger"), Level.Cuerpo());
		Assert.Equal(1, PlayerPrefs.GetInt(Nivel + "SavePoint"));
		Assert.Equal(1, PlayerPrefs.GetInt(Nivel + "SaveUltimasMonedas"));
		Assert.Equal(5, PlayerPrefs.GetInt(Nivel + "SaveUltimoPunaje"));
		Host.Trigger(Level.Coin(3), Level.Cuerpo());
		Host.Trigger(Level.Find("SavedPoint/Trigger"), Level.Cuerpo());
		Assert.Equal(5, PlayerPrefs.GetInt(Nivel + "SaveUltimoPunaje"));

		// The rebuilt level sees the keys saved above, since PlayerPrefs carries over, so it asks
		// to resume and holds the game paused; a tap does not start the run.
		SavePointLevel(true);
		Assert.NotNull(GameObject.Find("ConfirmStartSaved"));
		PauseButtons pause = Level.Find("Main Camera/ButtonPause").GetComponent<PauseButtons>();
		Assert.True(pause.pause);
		Tap();
		Assert.Equal(0, Cuerpo2D().velocity.x);
		// Yes moves the character to the return point (30, 2) and restores 1 coin.
		Click("ConfirmStartSaved/ButtonYes");
		Assert.Equal(30, GameObject.Find("Personaje").transform.position.x);
		Assert.Equal(2, GameObject.Find("Personaje").transform.position.y);
		// teleportPJ takes one point off before it posts the saved score, as written.
		Assert.Equal("4", Text("Main Camera/MarcadorPuntuacion"));
		Assert.Equal("1", Text("Main Camera/MarcadorMonedas"));
		// The dialog survives one more frame and is removed after Host.Run(0.2f), which also
		// unpauses and enables the pause button's collider.
		Host.Frame();
		Assert.NotNull(GameObject.Find("ConfirmStartSaved"));
		Host.Run(0.2f);
		Assert.Null(GameObject.Find("ConfirmStartSaved"));
		Assert.False(pause.pause);
		Assert.True(Level.Find("Main Camera/ButtonPause").GetComponent<CircleCollider2D>().enabled);
	}

	[Fact]
	public void SavePointNoForgetsItAndNoSavePointAsksNothing()
	{
		PlayerPrefs.SetInt(Nivel + "SavePoint", 1);
		PlayerPrefs.SetInt(Nivel + "SaveUltimasMonedas", 4);
		PlayerPrefs.SetInt(Nivel + "SaveUltimoPunaje", 20);
		SavePointLevel(true);
		// No deletes all three save-point keys and keeps the score at 0.
		Click("ConfirmStartSaved/ButtonNo");
		Assert.False(PlayerPrefs.HasKey(Nivel + "SavePoint"));
		Assert.False(PlayerPrefs.HasKey(Nivel + "SaveUltimasMonedas"));
		Assert.False(PlayerPrefs.HasKey(Nivel + "SaveUltimoPunaje"));
		Assert.Equal("0", Text("Main Camera/MarcadorPuntuacion"));
		Host.Run(0.2f);
		Assert.Null(GameObject.Find("ConfirmStartSaved"));

		// With no save point stored, the level neither shows the dialog nor stays paused.
		SavePointLevel(true);
		Assert.Null(GameObject.Find("ConfirmStartSaved"));
		Assert.False(Level.Find("Main Camera/ButtonPause").GetComponent<PauseButtons>().pause);
	}

	[Fact]
	public void LevelLabels()
	{
		Level.Build(Nivel);
		TextMesh seconds = Level.Text("TimeInGame");
		seconds.gameObject.AddComponent<TimeInGame>();
		Level.Text("Sombra", seconds.gameObject).gameObject.AddComponent<SameTextOfParent>();
		// After 2.5 seconds the counter shows whole seconds only ("Seconds: 2"), and the shadow
		// label copies its parent's text.
		Host.Run(2.5f);
		Assert.Equal("Seconds: 2", seconds.text);
		Assert.Equal("Seconds: 2", Text("TimeInGame/Sombra"));
		Assert.Equal(Nivel, Text("Main Camera/LevelName"));
	}

	[Fact]
	public void WhatFallsBehindIsDestroyedButStarsAndChest()
	{
		Level.Build(Nivel);
		GameObject destructor = Thing("Destructor");
		destructor.AddComponent<destructorGameObject>();
		GameObject coin = Level.Coin(3), star = Level.Star(1);
		Host.Frame();
		// The destructor is triggered by each object in turn. The coin and the flag are destroyed,
		// while the star, the chest activator and the chest survive.
		foreach (GameObject o in new[] { coin, star, GameObject.Find("ActivadorCofre"), Level.Find("PadreActivadorCofre/Cofre"), GameObject.Find("Bandera") })
			Host.Trigger(destructor, o);
		Assert.True(coin == null);
		Assert.True(GameObject.Find("Bandera") == null);
		Assert.NotNull(GameObject.Find("StarInGame1"));
		Assert.NotNull(GameObject.Find("ActivadorCofre"));
		Assert.NotNull(Level.Find("PadreActivadorCofre").transform.FindChild("Cofre"));
	}

	[Fact]
	public void EraseSavedData()
	{
		PlayerPrefs.SetInt("totalCoins", 70);
		PlayerPrefs.SetString("PJseleccionado", "RecuadroPJ0");
		// The erase component clears totalCoins and the character selection after a frame.
		Level.Make("Borrar").AddComponent<borrarDatos>();
		Host.Frame();
		Assert.False(PlayerPrefs.HasKey("totalCoins"));
		Assert.False(PlayerPrefs.HasKey("PJseleccionado"));
	}
}
