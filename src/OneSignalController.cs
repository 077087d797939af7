/*
 * Starts OneSignal at Start with a notification-opened handler whose body is empty, so opening a
 * notification triggers no game action.
 */
using UnityEngine;

using UnityEngine.SceneManagement;


public class OneSignalController : MonoBehaviour
{

    // Use this for initialization
	void Start () {
        OneSignal.StartInit("YOUR_ONESIGNAL_APP_ID")
        .HandleNotificationOpened(HandleNotificationOpened)
    			  .EndInit();
	}
			
	private static OneSignal.NotificationOpened notificationOpenedHandler; 

	private static void HandleNotificationOpened(OSNotificationOpenedResult result)
	{
	}

}
