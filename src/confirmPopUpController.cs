/*
 * Keeps the unlock prompt showing the stored level index plus one, so 4 reads as level 5, and
 * draws it at sorting order 11.
 */
using UnityEngine;

public class confirmPopUpController : MonoBehaviour {

	public TextMesh confirmPopUpMessage;
	public int levelNumberToUnlock;
	
	void Start () {
		confirmPopUpMessage.GetComponent<Renderer>().sortingOrder = 11;
	}
		
	// Update is called once per frame
	void Update () {
		confirmPopUpMessage.text = "Do you want to unlock\n\r level "+(levelNumberToUnlock+1)+" for 50 coins?";
	}
}
