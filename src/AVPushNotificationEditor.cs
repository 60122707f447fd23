/*
 * In the editor, a fixed "UnityEditor" token goes through the base callback; the base
 * InitializeServerComms then does nothing.
 */
using UnityEngine;

public class AVPushNotificationEditor : AVPushNotificationManager 
{
	
    #region Public Functions

    override public void OnStart()
    {
        OnPushNotificationIDRecieved("UnityEditor");
        base.OnStart();
    }

    override public void InitializeServerComms()
    {
        base.InitializeServerComms();
    }

    #endregion /* Public Functions. */
}
