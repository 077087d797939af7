/*
 * Hint button that reveals an answer letter. Pressing swaps the off sprite for the on sprite. On
 * release, while the game controller accepts input, it restores the sprites and either asks the
 * controller for a letter or, when stored points are below PointsCost, disables the game and opens
 * the buy menu.
 */
using UnityEngine;

public class ClickHelpAddCorrect : MonoBehaviour {

    public GameController gameController;

    public GameObject off;
    public GameObject on;

    public int PointsCost;
    public GameObject buymenu;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnMouseDown()
    {
        off.SetActive(false);
        on.SetActive(true);
    }

    void OnMouseUp()
    {
        // While the controller is disabled, the on sprite stays visible, because only this branch
        // restores it.
        if (gameController.isEnabled())
        {
            off.SetActive(true);
            on.SetActive(false);

            int points = PlayerPrefs.GetInt("gamePoints");

            // Points are only compared here; this method deducts nothing.
            if (points >= PointsCost)
            {
                gameController.addHelpAnswerLetter();
            }
            else
            {
                gameController.setEnabled(false);
                buymenu.SetActive(true);
            }
        }
    }
}
