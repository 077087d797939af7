using UnityEngine;

public class stayGoController : MonoBehaviour {

	public TextMesh messageText;

	// Use this for initialization
	void Start () {
		messageText.GetComponent<Renderer> ().sortingOrder = 11;

		int levelNumber = PlayerPrefs.GetInt("levelId") + 2;

		messageText.text = "Level " + levelNumber + "\nUnlocked";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
