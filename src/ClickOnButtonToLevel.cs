/*
 * Handles a level button. For a locked level, click opens the unlock popup and records which level
 * it is for. Otherwise it saves the level id and loads the "level" scene.
 */
using UnityEngine;

public class ClickOnButtonToLevel : MonoBehaviour {

    public AudioSource soundClick;
    public bool isLocked;

    confirmPopUpController popupController;
    GameObject popup;

    public GameObject eventSystem;

	// Use this for initialization
	void Start () {
        popup = GameObject.Find("popup");
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void click(int levelId)
    {
        if(isLocked)
        {
            soundClick.Play();

            // Turning off the event system blocks other UI input while the popup's first child is
            // shown.
            eventSystem.SetActive(false);
            popup.transform.GetChild(0).gameObject.SetActive(true);

            // The controller is found by name on every locked click and then given the level to
            // unlock.
            popupController = GameObject.Find("ConfirmPopUpController").GetComponent<confirmPopUpController>();

            popupController.levelNumberToUnlock = levelId;

        } else
        {
            soundClick.Play();

            // The "level" scene reads this "levelId" preference to know which grid to show.
            PlayerPrefs.SetInt("levelId", levelId);
            Application.LoadLevel("level");
        }
       
    }
}
