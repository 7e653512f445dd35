using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Carries messages between components by name. Observers are called at once, through SendMessage,
/// with the Notification; the one center outlives scenes, and observers whose object was destroyed
/// are dropped.
/// </summary>
public class NotificationCenter {

	private static NotificationCenter defaultCenter;
	private Dictionary<string, List<Component>> observadores = new Dictionary<string, List<Component>>();

	public static NotificationCenter DefaultCenter () {

		if (defaultCenter == null)
		{
			defaultCenter = new NotificationCenter ();
		}
		return defaultCenter;
	}

	public void AddObserver (Component observer, string name) {

		if (!observadores.ContainsKey (name))
		{
			observadores[name] = new List<Component> ();
		}
		observadores[name].Add (observer);
	}

	public void PostNotification (Component aSender, string aName) {

		PostNotification (new Notification (aSender, aName));
	}

	public void PostNotification (Component aSender, string aName, object aData) {

		PostNotification (new Notification (aSender, aName, aData));
	}

	private void PostNotification (Notification notificacion) {

		if (!observadores.ContainsKey (notificacion.name))
		{
			return;
		}
		List<Component> lista = observadores[notificacion.name];
		lista.RemoveAll (observer => observer == null);
		foreach (Component observer in lista.ToArray ())
		{
			if (observer != null)
			{
				observer.SendMessage (notificacion.name, notificacion);
			}
		}
	}
}
