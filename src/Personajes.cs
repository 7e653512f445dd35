/*
 * Shows exactly one of fifteen character models under this object, picked by a string saved in
 * PlayerPrefs under "PJseleccionado". RefrescarPJ compares that saved string against fifteen fixed
 * values. In the matching branch it switches on the child GameObject named for that character and
 * switches off the other fourteen. Outside the SelectPJ and MenuStart scenes it also writes the
 * character name into NomPJDesdeScripPJs on the ControladorPersonaje component of the same object,
 * so that component learns the same choice. With no saved key the method falls back to Finn; with
 * a saved value that matches none of the fifteen it changes nothing.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds no fields of its own: the choice lives in PlayerPrefs, in the active flags of the children
/// and in the ControladorPersonaje field it writes, so each call to RefrescarPJ re-applies whatever
/// value is saved at that moment.
/// </summary>
public class Personajes : MonoBehaviour {

	/// <summary>
	/// Rebuilds the whole visible state from the saved value rather than from the previous state,
	/// so it can be called any number of times; each matching branch sets all fifteen children,
	/// which leaves exactly one active whatever was active before. Precondition: the object must
	/// have direct children with all fifteen names, because FindChild gives null for a name it
	/// cannot find and the following .gameObject then throws, stopping the method with the earlier
	/// toggles already applied.
	/// </summary>
	public void RefrescarPJ()
	{
		// HasKey sends the case where nothing has been saved yet to the final else, which falls
		// back to Finn; every other case goes through the chain of exact comparisons below.
		if(PlayerPrefs.HasKey("PJseleccionado"))
		{
			// Each test compares the whole saved string exactly and case-sensitively, so
			// "RecuadroPJ1" matches only the Fionna branch and never the one for "RecuadroPJ10". A
			// saved value outside these fifteen falls through every test, and the method returns
			// without touching any child or the ControladorPersonaje name. Finn's value is
			// "RecuadroFinn", outside the numbered series that starts at "RecuadroPJ0".
			if(PlayerPrefs.GetString("PJseleccionado") == "RecuadroFinn")
			{
				// The name is written only outside SelectPJ and MenuStart, so in those two scenes
				// the object needs no ControladorPersonaje. In every other scene GetComponent must
				// find one, or the assignment throws before any child is toggled.
				if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart")
				{
					// In every branch the string written here equals the name of the child
					// switched on below; for RecuadroFinn both are "Finn".
					gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "Finn";
				}
				
				// The fifteen SetActive calls appear in the same child order in every branch and
				// differ only in which single call passes true; for Finn it is the first.
				gameObject.transform.FindChild("Finn").gameObject.SetActive(true);
				gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
				gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
				gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
				gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
				gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
				gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
				gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
				// Adding a character means a new branch of its own plus a line for its child in
				// every existing branch; a child left out of a branch keeps whatever active state
				// it had before the call.
				gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
			}
			else if(PlayerPrefs.GetString("PJseleccionado") == "RecuadroPJ0")
			{
				// loadedLevelName is the name of the scene loaded when the method runs, so the
				// result depends on when it is called: a call made in SelectPJ leaves
				// NomPJDesdeScripPJs at whatever it held before.
				if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart")
				{
					gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "Jake";
				}

				gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
				// Jake is second in the fixed child order, so here the second call passes true.
				gameObject.transform.FindChild("Jake").gameObject.SetActive(true);
				gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
				gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
				gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
				gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
				gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
				gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
				gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
			}
			else if(PlayerPrefs.GetString("PJseleccionado") == "RecuadroPJ1")
			{
				if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart")
				{
					gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "Fionna";
				}
				
				gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
				gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
				gameObject.transform.FindChild("Fionna").gameObject.SetActive(true);
				gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
				gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
				gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
				gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
				gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
				gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
			}
			else if(PlayerPrefs.GetString("PJseleccionado") == "RecuadroPJ2")
			{
				if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart")
				{
					gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "Cake";
				}

				gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
				gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
				gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
				gameObject.transform.FindChild("Cake").gameObject.SetActive(true);
				gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
				gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
				gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
				gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
				gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
			}
			else if(PlayerPrefs.GetString("PJseleccionado") == "RecuadroPJ3")
			{
				if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart")
				{
					gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "BMO";
				}
				
				gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
				gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
				gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
				gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
				gameObject.transform.FindChild("BMO").gameObject.SetActive(true);
				gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
				gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
				gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
				gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
			}
			else if(PlayerPrefs.GetString("PJseleccionado") == "RecuadroPJ4")
			{
				if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart")
				{
					gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "ReyHelado";
				}

				gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
				gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
				gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
				gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
				gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
				gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(true);
				gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
				gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
				gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
				gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
			}
			else if(PlayerPrefs.GetString("PJseleccionado") == "RecuadroPJ5")
			{
				if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart")
				{
					gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "PrincipeFlama";
				}
				
				gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
				gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
				gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
				gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
				gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
				gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(true);
				gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
				gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
				gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
				gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
			}
			else if(PlayerPrefs.GetString("PJseleccionado") == "RecuadroPJ6")
			{
				if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart")
				{
					gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "Marcelin";
				}

				gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
				gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
				gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
				gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
				gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
				gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marcelin").gameObject.SetActive(true);
				gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
				gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
				gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
				gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
			}
			else if(PlayerPrefs.GetString("PJseleccionado") == "RecuadroPJ7")
			{
				if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart")
				{
					gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "Marshalee";
				}

				gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
				gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
				gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
				gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
				gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
				gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marshalee").gameObject.SetActive(true);
				gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
				gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
				gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
			}
			else if(PlayerPrefs.GetString("PJseleccionado") == "RecuadroPJ8")
			{
				if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart")
				{
					gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "LordUnicorn";
				}

				gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
				gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
				gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
				gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
				gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
				gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
				gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(true);
				gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
				gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
			}
			else if(PlayerPrefs.GetString("PJseleccionado") == "RecuadroPJ9")
			{
				if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart")
				{
					gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "DulcePrincesa";
				}

				gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
				gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
				gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
				gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
				gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
				gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
				gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
				gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(true);
				gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
				gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
			}
			else if(PlayerPrefs.GetString("PJseleccionado") == "RecuadroPJ10")
			{
				if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart")
				{
					gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "Gunter";
				}

				gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
				gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
				gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
				gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
				gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
				gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
				gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
				gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Gunter").gameObject.SetActive(true);
				gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
				gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
			}
			else if(PlayerPrefs.GetString("PJseleccionado") == "RecuadroPJ11")
			{
				if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart")
				{
					gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "PrincesaFlama";
				}
				
				gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
				gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
				gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
				gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
				gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
				gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
				gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
				gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(true);
				gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
				gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
			}
			else if(PlayerPrefs.GetString("PJseleccionado") == "RecuadroPJ12")
			{
				if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart")
				{
					gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "PrincesaGrumosa";
				}

				gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
				gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
				gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
				gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
				gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
				gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
				gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
				gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(true);
				gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
			}
			else if(PlayerPrefs.GetString("PJseleccionado") == "RecuadroPJ13")
			{
				if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart")
				{
					gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "Arcoiris";
				}

				gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
				gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
				gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
				gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
				gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
				gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
				gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
				gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
				gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
				gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
				gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
				// Arcoiris is last in the fixed order, so in this branch the true call is the
				// final one.
				gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(true);
			}
		}
		else  //Blindaje para cuando no exista ningun PJseleccionado. Agarra a Finn
		{
			// This fallback repeats the Finn branch line for line, so an unsaved choice and a
			// saved RecuadroFinn give the same result. It does not save RecuadroFinn back to
			// PlayerPrefs, so HasKey is still false on the next call and this path runs again.
			if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart")
			{
				gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "Finn";
			}
			
			// A change to the child list has to be made in sixteen places in all: each of the
			// fifteen branches above and this fallback.
			gameObject.transform.FindChild("Finn").gameObject.SetActive(true);
			gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
			gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
			gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
			gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
			gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
			gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
			gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
			gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
		}
	}
}
