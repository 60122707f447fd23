/*
 * Registers this Android device for push: OnStart starts the native push service, and once the
 * base class stores the device token and calls InitializeServerComms, the token goes to the server
 * in a coroutine GET.
 */
using UnityEngine;
using System.Collections;

public class AVPushNotificationAndroid : AVPushNotificationManager 
{
	
    bool m_HasInitialized = false;

    #region Public Functions

    override public void OnStart()
    {
        // Start the push notification service
        AVAndroidInterface.PushNotifications.Initialize();

        base.OnStart();
    }

    override public void InitializeServerComms()
    {
        // Check if we have recieved the notification token
        if (m_PushNotificationID != string.Empty)
        {
            // An empty ID means no token has arrived yet; the base callback calls this again when
            // one does.
            StartCoroutine(InitializeWithServer());
        }
        else
        {
            // Still need to wait
        }
    }

    #endregion /* Public Functions. */


    #region Private Functions

    IEnumerator InitializeWithServer()
    {
        string url = "http://api.example/api?_function=push/add&token=" + m_PushNotificationID;
		WWW testNotifWWW = new WWW(url);
        yield return testNotifWWW;
    }

    #endregion /* Private Functions. */
}
