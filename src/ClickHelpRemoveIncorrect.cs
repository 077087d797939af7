/*
 * Hint button that removes an unneeded letter. Pressing swaps the off sprite for the on sprite. On
 * release, while the game controller accepts input, it restores the sprites and either calls
 * removeUselessLetter or, when stored points are below PointsCost, disables the game and shows the
 * buy menu.
 */
using UnityEngine;

public class ClickHelpRemoveIncorrect : MonoBehaviour {

    public GameController gameController;

    public GameObject off;
    public GameObject on;

    public int PointsCost;
    public GameObject buymenu;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnMouseDown()
    {
        off.SetActive(false);
        on.SetActive(true);
    }

    void OnMouseUp()
    {
        // If the controller is disabled, the pressed sprite stays shown, since only this branch
        // switches it back.
        if (gameController.isEnabled())
        {
            off.SetActive(true);
            on.SetActive(false);

            int points = PlayerPrefs.GetInt("gamePoints");

            // Equal points are enough; nothing is subtracted in this method.
            if (points >= PointsCost)
            {
                
                gameController.removeUselessLetter();
            }
            else
            {
                gameController.setEnabled(false);

                buymenu.SetActive(true);
                
            }
        }
    }
}
