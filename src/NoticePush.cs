/*
 * Schedules and cancels local notifications by forwarding each call, with its arguments unchanged,
 * to the method of the same name on the current Unity activity. No state is kept in C#.
 */
using UnityEngine;

public class NoticePush {

	public NoticePush()
    {}

	/// <summary>
	/// The five values, including periodMinutes defaulting to 0, go to Java in this order, so the
	/// Java method must take (int, int, string, string, int).
	/// </summary>
	public void scheduleNotification(int id, int delayMinutes, string title, string content, int periodMinutes = 0)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("scheduleNotification", id, delayMinutes, title, content, periodMinutes);
    }

    public void unscheduleNotification(int idx) 
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("unscheduleNotification", idx);
    }

    public void unscheduleAllNotifications()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("unscheduleAllNotifications");
    }

    public void readyForNotificationService() 
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("readyForNotificationService");
    }
}
