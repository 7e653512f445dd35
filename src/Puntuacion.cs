/*
 * Keeps a level score and mirrors it on the marcador TextMesh, with points arriving as
 * IncrementarPuntos notifications whose data is an int.
 */
using UnityEngine;
public class Puntuacion : MonoBehaviour{	
	
	public int puntuacion= 0;
	public TextMesh marcador;
	
	void Awake () {
		NotificationCenter.DefaultCenter().AddObserver(this, "IncrementarPuntos");
		ActualizarMarcador ();

        // Adds 100 for each of the three stars already saved for the current level, sent through
        // the same notification path; the observer is registered above first so these posts reach
        // it.
        if (PlayerPrefs.HasKey("Star1" + Application.loadedLevelName))
        {
            NotificationCenter.DefaultCenter().PostNotification(this,"IncrementarPuntos", 100);
        }
        if (PlayerPrefs.HasKey("Star2" + Application.loadedLevelName))
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarPuntos", 100);
        }
        if (PlayerPrefs.HasKey("Star3" + Application.loadedLevelName))
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarPuntos", 100);
        }
	}
	
	private void IncrementarPuntos(Notification notificacion){
        
		// The cast throws if the notification data is not a boxed int.
		int valor = (int) notificacion.data;
		puntuacion += valor;
		
		ActualizarMarcador();
	}
	
	private void ActualizarMarcador(){
		marcador.text = puntuacion.ToString();
	}
	
}
