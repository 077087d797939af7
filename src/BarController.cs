/*
 * Shows the stored coin total in a text mesh and places the coin icon just left of it, raising
 * both renderers to sorting order 3.
 */
using UnityEngine;

public class BarController : MonoBehaviour {

    public GameObject title;
    public GameObject score;
    public GameObject coinImage;
	
	// Use this for initialization
	void Start () {
        title.GetComponent<Renderer>().sortingOrder = 3;
        score.GetComponent<Renderer>().sortingOrder = 3;

        updateScore();
    }
    	
    // Update is called once per frame
    void Update () {
		
	}

    public void updateScore()
    {
        int points = PlayerPrefs.GetInt("gamePoints");

        score.GetComponent<TextMesh>().text = "" + points;

        // This puts the coin left of the score by the text's rendered width plus a 0.22 gap,
        // keeping y and z. It does not refresh each frame, so call updateScore again after the
        // points change.
        coinImage.transform.position = new Vector3(score.transform.position.x - score.GetComponent<Renderer>().bounds.size.x - .22f, coinImage.transform.position.y, coinImage.transform.position.z);
    }
}
