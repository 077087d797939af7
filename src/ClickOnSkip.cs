/*
 * Skip button for the current logo. Pressing shows the on sprite. On release, while the controller
 * accepts input, it restores the sprites and either calls skipLogo or, when stored points are
 * below PointsCost, disables the game and opens the buy menu.
 */
using UnityEngine;

public class ClickOnSkip : MonoBehaviour {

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
        // When the controller is disabled, the pressed sprite remains, since only this branch
        // resets it.
        if (gameController.isEnabled())
        {
            off.SetActive(true);
            on.SetActive(false);

            int points = PlayerPrefs.GetInt("gamePoints");

            // Points are only checked here, not deducted.
            if (points >= PointsCost)
            {
                gameController.skipLogo();
            }
            else
            {
                gameController.setEnabled(false);

                buymenu.SetActive(true);
            }
        }
    }
}
