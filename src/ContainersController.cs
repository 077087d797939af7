/*
 * Opens and closes the daily gift popup. Opening activates it, plays "GiftEntry" and disables the
 * five menu buttons' colliders. Closing plays "GiftExit", and after that clip's length invokeClose
 * hides the popup and re-enables the colliders.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ContainersController : MonoBehaviour
{
    public GameObject dailyGiftPopup;

    public GameObject play;
    public GameObject setting;
    public GameObject shop;
    public GameObject realOrFake;
    public GameObject youtubers;
    

    /// <summary>
    /// Passing true again replays the entry animation, and passing false while the popup is closed
    /// still plays the exit and schedules invokeClose.
    /// </summary>
    public void UIGift (bool value)
	{
        if (value)
        {
            dailyGiftPopup.SetActive(value);

            dailyGiftPopup.GetComponent<Animation>().Play("GiftEntry");

            // Each button must carry the collider type fetched here: a box collider for play,
            // realOrFake and youtubers, and a circle collider for setting and shop.
            play.GetComponent<BoxCollider2D>().enabled = false;
            setting.GetComponent<CircleCollider2D>().enabled = false;
            shop.GetComponent<CircleCollider2D>().enabled = false;
            realOrFake.GetComponent<BoxCollider2D>().enabled = false;
            youtubers.GetComponent<BoxCollider2D>().enabled = false;
        }
        else
        {
            dailyGiftPopup.GetComponent<Animation>().Play("GiftExit");

            // Waiting for the clip's length lets the exit animation finish before the popup is
            // deactivated. A missing "GiftExit" clip gives null here.
            Invoke("invokeClose", dailyGiftPopup.GetComponent<Animation>()["GiftExit"].length );
        }
	}

	public void invokeClose()
    {
        dailyGiftPopup.SetActive(false);

        play.GetComponent<BoxCollider2D>().enabled = true;
        setting.GetComponent<CircleCollider2D>().enabled = true;
        shop.GetComponent<CircleCollider2D>().enabled = true;
        realOrFake.GetComponent<BoxCollider2D>().enabled = true;
        youtubers.GetComponent<BoxCollider2D>().enabled = true;
    }
}
