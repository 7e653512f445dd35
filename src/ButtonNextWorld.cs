/*
 * Moves between the per-world level-selection scenes. The current world is read from the
 * NumberWorld label text. ButtonNext loads the following world's scene only when the RecordNumber
 * text under RecuadroL5 parses to more than 1, while ButtonBack loads the previous one with no
 * check. For its first three frames, Update turns the sprite opaque white when that same test
 * passes.
 */
using UnityEngine;

public class ButtonNextWorld : MonoBehaviour {

	private TextMesh WorldXText;
	private GameObject Nivel5Superado;
	private int entradas;

	// Use this for initialization
	void Start () {

		WorldXText = GameObject.Find("NumberWorld").GetComponent<TextMesh>(); 
	
		// In the LevelSelectionW7 scene the RecuadroL5 lookup is skipped and Nivel5Superado stays
		// null.
		if(Application.loadedLevelName != "LevelSelectionW7")
		{
		Nivel5Superado = GameObject.Find("RecuadroL5").transform.FindChild("RecordNumber").gameObject; 
		}
	}

	void OnMouseUp () {

		if(this.gameObject.name == "ButtonNext")
		{
			if(WorldXText.text == "World 1")
			{
				// Example: a RecordNumber text of "2" passes and loads the next world; "0" or "1"
				// leaves the current scene loaded.
				if(int.Parse(Nivel5Superado.GetComponent<TextMesh>().text) > 1)
				{
					Application.LoadLevel("LevelSelectionW2"); 
				}
			}
			else if(WorldXText.text == "World 2")
			{
				if(int.Parse(Nivel5Superado.GetComponent<TextMesh>().text) > 1)
				{
					Application.LoadLevel("LevelSelectionW3"); 
				}
			}
			else if(WorldXText.text == "World 3")
			{
				if(int.Parse(Nivel5Superado.GetComponent<TextMesh>().text) > 1)
				{
					Application.LoadLevel("LevelSelectionW4"); 
				}
			}
			else if(WorldXText.text == "World 4")
			{
				if(int.Parse(Nivel5Superado.GetComponent<TextMesh>().text) > 1)
				{
					Application.LoadLevel("LevelSelectionW5"); 
				}
			}
			else if(WorldXText.text == "World 5")
			{
				if(int.Parse(Nivel5Superado.GetComponent<TextMesh>().text) > 1)
				{
					Application.LoadLevel("LevelSelectionW6"); 
				}
			}
			else if(WorldXText.text == "World 6")
			{
				if(int.Parse(Nivel5Superado.GetComponent<TextMesh>().text) > 1)
				{
					Application.LoadLevel("LevelSelectionW7"); 
				}
			}
		}
		else if(this.gameObject.name == "ButtonBack")
		{
			if(WorldXText.text == "World 2")
			{
				Application.LoadLevel("LevelSelection"); 
			}
			else if(WorldXText.text == "World 3")
			{
				Application.LoadLevel("LevelSelectionW2"); 
			}
			else if(WorldXText.text == "World 4")
			{
				Application.LoadLevel("LevelSelectionW3"); 
			}
			else if(WorldXText.text == "World 5")
			{
				Application.LoadLevel("LevelSelectionW4"); 
			}
			else if(WorldXText.text == "World 6")
			{
				Application.LoadLevel("LevelSelectionW5"); 
			}
			else if(Application.loadedLevelName == "LevelSelectionW7")
			{
				Application.LoadLevel("LevelSelectionW6"); 
			}
		}
	}

	void Update () {

		// entradas limits the colour check to the first three Update calls; after that the colour
		// is left as it was set.
		if(entradas < 3)
		{
			entradas++;
			if(this.gameObject.name == "ButtonNext")
			{
				if(int.Parse(Nivel5Superado.GetComponent<TextMesh>().text) > 1)
				{
					this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);   
				}
			}
			else if(this.gameObject.name == "ButtonBack")
			{
					this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);  

			}
		}

	}
}
