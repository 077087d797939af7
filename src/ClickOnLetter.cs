using UnityEngine;

public class ClickOnLetter : MonoBehaviour {

    public GameController gameController;
    public int id;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnMouseDown()
    {
        gameController.clickLetter(id);
    }
}
