// The engine's part for one short level, through the stand-in of stubs/UnityEngine: it builds the
// objects that the level's scripts look up, as the engine would load them from the scene (scenes
// and art are not part of the project). No game rule lives here.
using UnityEngine;

public static class Level
{
	/// <summary>
	/// Build gives each of these names a child of Personaje, and each child holds its own Cuerpo.
	/// Cuerpo() picks one by ControladorPersonaje.NomPJDesdeScripPJs, so that field has to hold one
	/// of these names.
	/// </summary>
	public static readonly string[] Characters = { "Finn", "Jake", "Fionna", "Cake", "BMO", "ReyHelado", "PrincipeFlama",
		"Marcelin", "Marshalee", "LordUnicorn", "DulcePrincesa", "PrincesaFlama", "Gunter", "PrincesaGrumosa", "Arcoiris" };

	/// <summary>
	/// Shared by every Button call and never reset here, so it keeps counting across Build calls.
	/// The first button lands at (10, 100), the next at (20, 100), and so on.
	/// </summary>
	static float nextX;

	/// <summary>
	/// The parent is set before SetActive. An object made inactive, or placed under an inactive
	/// parent, is skipped by GameObject.Find, and its scripts do not wake until it is active in the
	/// hierarchy.
	/// </summary>
	public static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject o = new GameObject(name);
		if (parent != null) o.transform.parent = parent.transform;
		o.SetActive(active);
		return o;
	}

	/// <summary>A clickable object, each at a screen point of its own.</summary>
	public static GameObject Button(string name, GameObject parent = null, bool active = true)
	{
		GameObject o = Make(name, parent, active);
		// Incremented before use, so no button sits at x = 0, where Coin(0) puts the chest's
		// activator.
		nextX += 10;
		o.transform.position = new Vector3(nextX, 100, 0);
		// Clicks reach a button only through this collider. Its default radius of 0.5 against a
		// spacing of 10 means one point hits at most one button, and Click(-50, -50) hits none.
		o.AddComponent<CircleCollider2D>();
		o.AddComponent<SpriteRenderer>();
		return o;
	}

	/// <summary>
	/// The "0" default suits the score and coin counters; panels that must start blank pass ""
	/// instead.
	/// </summary>
	public static TextMesh Text(string name, GameObject parent = null, string text = "0")
	{
		TextMesh t = Make(name, parent).AddComponent<TextMesh>();
		t.text = text;
		return t;
	}

	/// <summary>An object by its path, "Main Camera/PanelPowers/FondoVerdeIman": the first name
	/// active, the children active or not.</summary>
	public static GameObject Find(string path)
	{
		// For example, "Main Camera/PanelPowers/FondoVerdeIman" splits into three names.
		string[] names = path.Split('/');
		// Only the first name goes through GameObject.Find, which needs an active object. A
		// missing root gives null here and a NullReferenceException on .transform.
		Transform t = GameObject.Find(names[0]).transform;
		// FindChild ignores active state, so inactive panels such as PanelPowers are still
		// reached. A missing child gives null, and the next step or the return throws.
		for (int i = 1; i < names.Length; i++) t = t.FindChild(names[i]);
		return t.gameObject;
	}

	static void Tile<T>(string name, GameObject panel) where T : Component, new()
	{
		// Each power tile is a clickable button with a "Cantidad" counter child and the power
		// script T.
		GameObject tile = Button(name, panel);
		Text("Cantidad", tile);
		tile.AddComponent<T>();
	}

	static GameObject Timer<T>(string name, GameObject camera, string label, string icon) where T : Component, new()
	{
		// Each timer hangs off the camera with a sprite, a blank label text, an icon child and the
		// timer script T.
		GameObject timer = Make(name, camera);
		timer.AddComponent<SpriteRenderer>();
		Text(label, timer, "");
		Make(icon, timer).AddComponent<SpriteRenderer>();
		timer.AddComponent<T>();
		return timer;
	}

	/// <summary>The Main Camera, with its sound; each screen has one.</summary>
	public static GameObject Camera()
	{
		// ControladorPersonaje.Start looks the camera up by this exact name, and Camera.main looks
		// it up by the MainCamera tag.
		GameObject camera = Make("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<UnityEngine.Camera>();
		camera.AddComponent<AudioSource>();
		return camera;
	}

	public static void Build(string levelName)
	{
		// This must come first. LoadLevel sets loadedLevelName and removes every object not kept
		// by DontDestroyOnLoad, so anything built before this line would be lost.
		Application.LoadLevel(levelName);

		GameObject camera = Camera();
		camera.AddComponent<BtnsWorld>();
		TextMesh puntos = Text("MarcadorPuntuacion", camera);
		// The script's field is pointed at the TextMesh on its own object.
		puntos.gameObject.AddComponent<Puntuacion>().marcador = puntos;
		TextMesh monedas = Text("MarcadorMonedas", camera);
		monedas.gameObject.AddComponent<MonedasEnNivel>().marcadorMonedas = monedas;
		Text("LevelName", camera, "").gameObject.AddComponent<nameScene>();
		// Three dim stars, StarUI1 to StarUI3, at alpha 0.3.
		for (int i = 1; i <= 3; i++) Make("StarUI" + i, camera).AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.3f);

		GameObject cleared = Make("LevelCleared", camera);
		cleared.AddComponent<Animation>();
		foreach (string name in new[] { "ButtonMenu", "ButtonPlayAgain", "ButtonNextLevel" }) Button(name, cleared).AddComponent<ButtonsLevelCleared>();
		// The fields are wired by hand. Program later reads the Score, CoinsWon, BestScore and
		// TotalCoins texts under LevelCleared.
		ctrlFinalPoints final = cleared.AddComponent<ctrlFinalPoints>();
		final.panelScore = Text("Score", cleared, "").gameObject;
		final.panelBestScore = Text("BestScore", cleared, "").gameObject;
		final.panelCoinsWon = Text("CoinsWon", cleared, "").gameObject;
		final.panelTotalCoins = Text("TotalCoins", cleared, "").gameObject;
		final.TextoPanel = Text("TextoPanel", cleared, "LEVEL CLEARED");
		final.TextoPanelSombra = Text("TextoPanelSombra", cleared, "LEVEL CLEARED");
		final.ExtrasPanel = Make("ExtrasPanel", cleared, false);
		final.star1 = Make("FinalStar1", cleared, false);
		final.star2 = Make("FinalStar2", cleared, false);
		final.star3 = Make("FinalStar3", cleared, false);
		// These clips are bare named objects with no sound data.
		final.Winner = new AudioClip { name = "Winner" };
		final.Failed = new AudioClip { name = "Failed" };

		// ControladorPersonaje.Start reads this PauseButtons through FindChild("ButtonPause"), so
		// the name must stay as it is.
		Button("ButtonPause", camera).AddComponent<PauseButtons>();
		Button("ButtonActivarPoder", camera).AddComponent<ButtonPowers>();
		GameObject paused = Make("PanelPaused", camera, false);
		Button("Play", paused).AddComponent<PauseButtons>();
		Button("Replay", paused).AddComponent<Restart>();
		Button("ButtonShop", paused).AddComponent<PowerShop>();
		Button("ButtonCharacter", paused).AddComponent<CharacterSelection>();
		Button("ButtonSound", paused).AddComponent<QuitSound>();

		// The panel starts inactive, so its tile scripts do not wake, yet FindChild still reaches
		// FondoVerdeCascoFly's PowerFly for ControladorPersonaje.
		GameObject powers = Make("PanelPowers", camera, false);
		Button("CloseButton", powers).AddComponent<ButtonPowers>();
		Tile<PowerIman>("FondoVerdeIman", powers);
		Tile<PowerEscudo>("FondoVerdeEscudo", powers);
		Tile<PowerCoinsx2>("FondoVerdeCoinsx2", powers);
		Tile<PowerFly>("FondoVerdeCascoFly", powers);
		Tile<PowerGreatChange>("FondoVerdeGreatChange", powers);
		Timer<TimerIman>("TimerPowerIman", camera, "TimeOfImanPower", "Magnet");
		Timer<TimerEscudo>("TimerPowerEscudo", camera, "TimeOfEscudoPower", "ShieldIcon");
		// Only the Coinsx2 timer gets an extra "x2" text.
		Text("x2", Timer<TimerCoinsx2>("TimerPowerCoinsx2", camera, "TimeOfCoinsx2Power", "Moneda32"));
		Timer<TimerFly>("TimerPowerFly", camera, "TimeOfFlyPower", "CascoIcon");
		Timer<TimerGreatChange>("TimerPowerGreatChange", camera, "TimeOfGreatChangePower", "IconGC");

		// The card, its ButtonsPlay and its six icons all start hidden.
		GameObject card = Make("CardOfPower", camera, false);
		Button("CardPowerInterrogation", card).AddComponent<OpenCard>();
		Button("ButtonsPlay", card, false).AddComponent<ContinueButton>();
		foreach (string icon in new[] { "IconCofreCoins", "IconIman", "IconEscudo", "IconCascoFly", "IconCoinsx2", "IconGreatChange" }) Make(icon, card, false);
		Text("SuperiorText", card, "");

		GameObject personaje = Make("Personaje");
		// The root holds the Rigidbody2D. Contacts on a character's Cuerpo are therefore also
		// delivered here, which is how ControladorPersonaje's OnCollisionEnter2D sees the ground.
		personaje.AddComponent<Rigidbody2D>();
		personaje.AddComponent<ControladorPersonaje>();
		personaje.AddComponent<Personajes>();
		personaje.AddComponent<CargaPJsaved>();
		foreach (string name in Characters)
		{
			GameObject character = Make(name, personaje);
			character.AddComponent<Animator>();
			GameObject cuerpo = Make("Cuerpo", character);
			// Every character's Cuerpo is tagged Player and carries the collider that triggers
			// meet.
			cuerpo.tag = "Player";
			cuerpo.AddComponent<CircleCollider2D>();
			Make("Casco_de_alas", cuerpo, false);
		}
		Make("AlmacenadorMonedas", personaje).AddComponent<Animation>();
		foreach (string effect in new[] { "EffectStarsEscudo", "BallEffectEscudo", "EffectStarsIman", "BallEffectIman", "EffectStarsFly" }) Make(effect, personaje, false);

		GameObject chest = Make("PadreActivadorCofre");
		GameObject cofre = Make("Cofre", chest, false);
		cofre.AddComponent<CircleCollider2D>();
		cofre.AddComponent<CofreCoins>();
		// The chest's activator is an ordinary coin at x = 0, renamed and moved under
		// PadreActivadorCofre after it is made as a root.
		GameObject activador = Coin(0);
		activador.name = "ActivadorCofre";
		activador.transform.parent = chest.transform;
		GameObject bandera = Make("Bandera");
		bandera.AddComponent<CircleCollider2D>();
		// Program triggers this flag against Cuerpo to finish the level.
		bandera.AddComponent<HaGanado>();
	}

	/// <summary>A coin on the run, at that x.</summary>
	public static GameObject Coin(float x)
	{
		GameObject coin = Make("Item");
		coin.transform.position = new Vector3(x, 0, 0);
		// A larger radius than the default 0.5.
		coin.AddComponent<CircleCollider2D>().radius = 0.65f;
		coin.AddComponent<Animation>();
		coin.AddComponent<Item>();
		return coin;
	}

	/// <summary>The level's star StarInGame1 to 3.</summary>
	public static GameObject Star(int n)
	{
		// For n = 1 the name is "StarInGame1".
		GameObject star = Make("StarInGame" + n);
		star.AddComponent<CircleCollider2D>();
		star.AddComponent<Star>();
		return star;
	}

	/// <summary>The character's collider, Personaje/&lt;character shown&gt;/Cuerpo.</summary>
	public static GameObject Cuerpo()
	{
		// NomPJDesdeScripPJs has to be set before this is called. If it names no child of
		// Personaje, Find throws NullReferenceException.
		return Find("Personaje/" + GameObject.Find("Personaje").GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs + "/Cuerpo");
	}
}
