/*
 * Rewards invited friends with coins stored in PlayerPrefs and updates the on-screen totals. Four
 * seconds later it shows an animated final popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class InviteFriendsController : MonoBehaviour {
	public coinsShopController m_coinsController; 
	public TextMesh text;
	public GameObject popupFinal;
	public Text newCoins;

	// Use this for initialization
	void Start () {}

	public void OnInvitePressed(int invitedFriends){
		if (invitedFriends != 0) {
			// The reward is capped at 10 friends, so at most 600 coins are added. For example, 3
			// friends adds 180 coins.
			if (invitedFriends > 10) {
				invitedFriends = 10;
			}
			PlayerPrefs.SetString ("getInviteFriends","SI");
			this.GetComponent<GeoData> ().UpdateData ();
			int gamePoints = PlayerPrefs.GetInt ("gamePoints");
			PlayerPrefs.SetInt ("gamePoints", gamePoints + (60 * invitedFriends));
			newCoins.text = "+" + (60 * invitedFriends) + " Coins";

			if (text != null) {
				text.text = PlayerPrefs.GetInt ("gamePoints").ToString();
			}
			// Invoke looks up entryFinalPopup by name, so renaming that method silently breaks the
			// delayed popup.
			Invoke ("entryFinalPopup", 4f);
		}
	}

		
	
	public void entryFinalPopup(){
		popupFinal.SetActive (true);
		popupFinal.GetComponent<Animation>().Play ("entry");

	}

	void finalPopup(){
		popupFinal.GetComponent<Animation> ().Play ("exit");
	}
		
}
