/*
 * No button of the confirmation popup: it shrinks and clicks on press, then on release restores
 * its scale, re-enables the event system and hides the popup.
 */
using UnityEngine;

public class confirmPopUpPressedNo : MonoBehaviour {

	public AudioSource soundClick;
	public GameObject button;

	public GameObject confirmPopup;
	public GameObject eventSystem;


	
	void Awake () {
		
	}
	
	void OnMouseDown(){
		button.transform.localScale -= new Vector3(0.15f,0.15f,0);
		soundClick.Play();
	}
	
	void OnMouseUp (){
		button.transform.localScale += new Vector3(0.15f,0.15f,0);
		eventSystem.SetActive(true);
		confirmPopup.SetActive(false);
	}
}
