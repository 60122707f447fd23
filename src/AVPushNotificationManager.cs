using UnityEngine;

public class AVPushNotificationManager : MonoBehaviour 
{
	
	protected const string SERVER_URL = "http://10.0.0.120";

    #region Singleton

    private static AVPushNotificationManager _Instance;
    public static AVPushNotificationManager Instance
    {
        get
        {
            if (_Instance == null)
            {
                GameObject newGameObject = new GameObject();
                newGameObject.name = "AVPushNotificationManager";
                
#if !UNITY_EDITOR && UNITY_ANDROID
                _Instance = newGameObject.AddComponent<AVPushNotificationAndroid>();
#elif UNITY_EDITOR && UNITY_ANDROID
                _Instance = newGameObject.AddComponent<AVPushNotificationEditor>();
#else
                _Instance = newGameObject.AddComponent<AVPushNotificationManager>();
#endif
            }

            return _Instance;
        }
    }

    #endregion /* Singleton. */


    protected string m_PushNotificationID = string.Empty;

    #region Public Functions

    public void OnPushNotificationIDRecieved(string message)
    {
        m_PushNotificationID = message;
        InitializeServerComms();
    }

    public virtual void OnStart()
    {
        // Overridden by platform implementations.
    }

    public virtual void InitializeServerComms()
    {
        // Overridden by platform implementations.
    }

    #endregion /* Public Functions. */

}
