/*
 * Clears saved progress on release by zeroing each "unlocked-level-i" flag and each "logo_i_j"
 * solved flag. The alpha overlay is shown only while the button is held.
 */
using UnityEngine;

public class ClickOnReset : MonoBehaviour {

    public GameObject alpha;
    public AudioSource soundClick;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnMouseDown()
    {
        alpha.SetActive(true);

        soundClick.Play();
    }

    void OnMouseUp()
    {
        alpha.SetActive(false);
        reset();
    }

    private void reset()
    {
        // This covers 15 levels of 12 logos each. Keys beyond those counts, and the "gamePoints"
        // coin total, are left unchanged.
        for (int i = 0; i < 15; i++)
        {
            PlayerPrefs.SetInt("unlocked-level-" + i, 0);

            for (int j = 0; j < 12; j++)
            {
                PlayerPrefs.SetInt("logo_"+i + "_" +j, 0);
            }
        }
    }
}
