using UnityEngine;

public class manageCoinsLevelCollider : MonoBehaviour {

	public GameObject coinsShop;
	public GameObject confirmPopUp;
	public TextMesh levelNumber;
	public confirmPopUpController popUpController;
	public int coinsToBuyLevel = 50;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown() { 
		int currentGamePoints = PlayerPrefs.GetInt("gamePoints");
		if(currentGamePoints < coinsToBuyLevel) {
			coinsShop.SetActive(true);
		} else {
			// levelNumber shows the lock's level from 1; the popup takes its zero-based index.
			popUpController.levelNumberToUnlock = int.Parse(levelNumber.text) - 1;
			confirmPopUp.SetActive(true);
		}
	}
}
