// Stand-in for the device's local notifications (a plug-in outside this project). It prints one
// line with the title, the text and the period, and schedules nothing.
using UnityEngine;

public static class LocalNotification {

	public static void SendRepeatingNotification(int id, long delay, long timeout, string title, string message, Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon)
	{
		Engine.Log("notification: " + title + " | " + message + " | every " + timeout + " s");
	}
}
