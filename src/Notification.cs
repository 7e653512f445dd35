/*
 * A plain message record carried through NotificationCenter: the sender, the name, and an optional
 * payload that is null when omitted.
 */
using UnityEngine;

public class Notification {
	public Component sender;
	public string name;
	public object data;
	
	public Notification(Component aSender, string aName)
	{
		sender = aSender;
		name = aName;
		data = null;
	}

	public Notification(Component aSender, string aName, object aData)
	{
		sender = aSender;
		name = aName;
		data = aData;
	}
}
