/*
 * Yes button of the level-unlock popup: it shrinks and clicks on press, and on release restores
 * its scale and tries to spend coins saved in PlayerPrefs.
 */
using UnityEngine;

public class confirmPopUpPressedYes : MonoBehaviour {

	public AudioSource soundClick;

	public GameObject confirmPopup;

	public confirmPopUpController popupController;

	public GameObject button;
	public int coinsToBuyLevel;

	public GameObject shop;

	public GameObject eventSystem;
	
	void Awake () {
		
	}
	
	void OnMouseDown(){
		button.transform.localScale -= new Vector3(0.15f,0.15f,0);
		soundClick.Play();
	}
	
	void OnMouseUp (){
		button.transform.localScale += new Vector3(0.15f,0.15f,0);

		int coins  = PlayerPrefs.GetInt("gamePoints");
		// With enough coins, this deducts the price, marks the level unlocked under a key ending
		// in its number, and loads the level-select scene. Otherwise it disables the event system,
		// hides the popup and opens the shop.
		if(coins >= coinsToBuyLevel){
			PlayerPrefs.SetInt("gamePoints",coins-coinsToBuyLevel);
			int lvlNum = popupController.levelNumberToUnlock;
			PlayerPrefs.SetInt("unlocked-level-"+lvlNum,lvlNum);
			Application.LoadLevel("Select Level");
		}else{
			eventSystem.SetActive(false);
			confirmPopup.SetActive(false);
			shop.SetActive(true);
		}
		
	}
}
