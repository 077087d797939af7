using UnityEngine;

public class ClickOnAnswerLetter : MonoBehaviour {

    /// <summary>
    /// Assigned in the inspector to the scene's GameController.
    /// </summary>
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
        gameController.clickAnswerLetter(id);
    }
}
