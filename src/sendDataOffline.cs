/*
 * Passes player and device details to the SendToServer component on the same object and runs its
 * offline send as a coroutine.
 */
using UnityEngine;

public class sendDataOffline : MonoBehaviour {

	public void sendDataOfline (string ip, string playerID, string city, string inviteFriends, string buyInApps, string plataform, string country, string ad_id, string inapp) {
		StartCoroutine(GetComponent<SendToServer>().sendInfoOfline(ip, playerID, city, inviteFriends, buyInApps, plataform, country, ad_id, inapp));
	}
}
