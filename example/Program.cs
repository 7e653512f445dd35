// The game's one start outside the engine: it does the engine's part for one short level through
// the stand-in of stubs/UnityEngine, and prints what the game's scripts computed.
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Level.Build("World 1 - Level 1");
		GameObject coin = Level.Coin(5);
		GameObject star = Level.Star(1);
		Host.Frame();

		// The first tap starts the run; the character then meets the coin, the star and the flag.
		Host.Click(-50, -50);
		Host.Frame();
		GameObject cuerpo = Level.Cuerpo();
		Host.Trigger(coin, cuerpo);
		Host.Trigger(star, cuerpo);
		Host.Trigger(GameObject.Find("Bandera"), cuerpo);
		Host.Frame();

		foreach (string panel in new[] { "Score", "CoinsWon", "BestScore", "TotalCoins" })
			System.Console.WriteLine(Level.Find("Main Camera/LevelCleared/" + panel).GetComponent<TextMesh>().text);
		System.Console.WriteLine("Saved best score of World 1 - Level 1: " + PlayerPrefs.GetInt("bestScoreWorld 1 - Level 1"));
	}
}
