/*
 * Handles a press on one shop row. A dark cover shows while the mouse is down, with a click sound
 * when soundState is above zero (the default is on). On release it closes the open shop through
 * the exit object's script, then acts on the row index set by coinsShopController. Indices 0–5 buy
 * item1–item6 through the Purchaser, 6 disables all colliders and opens the popup, and 7 starts a
 * rewarded video.
 */
using UnityEngine;
using System;
using UnityEngine.Purchasing;


public class onCoinsItemClick : MonoBehaviour
{
    public GameObject darkCover;
    public int coinsItemNumber;
    public AudioSource clickSound;
    public FacebookController faceControl;
    public Disbalepop popupIF;

    void OnMouseDown()
    {
        darkCover.SetActive(true);

        if (PlayerPrefs.GetInt("soundState", 1) > 0)
        {
            clickSound.Play();
        }

    }

    void OnMouseUp()
    {
        darkCover.SetActive(false);

        // Requires an object named "exit" in the scene; the first of the three exit scripts found
        // on it closes the shop.
        if(GameObject.Find("exit").GetComponent<ExitSelectLevelCoinsShop>() != null)
        {
            GameObject.Find("exit").GetComponent<ExitSelectLevelCoinsShop>().exit();
        }
        else if (GameObject.Find("exit").GetComponent<ClickOnExitShopMain>() != null)
        {
            GameObject.Find("exit").GetComponent<ClickOnExitShopMain>().exit();
        }
        else if (GameObject.Find("exit").GetComponent<ClickOnExitShopSettings>() != null)
        {
            GameObject.Find("exit").GetComponent<ClickOnExitShopSettings>().exit();
        }

        switch (coinsItemNumber)
        {
            case 0:
                FindObjectOfType<Purchaser>().BuyProductID("item1");
                break;
            case 1:
                FindObjectOfType<Purchaser>().BuyProductID("item2");
                break;
            case 2:
                FindObjectOfType<Purchaser>().BuyProductID("item3");
                break;
            case 3:
                FindObjectOfType<Purchaser>().BuyProductID("item4");
                break;
            case 4:
                FindObjectOfType<Purchaser>().BuyProductID("item5");
                break;
            case 5:
                FindObjectOfType<Purchaser>().BuyProductID("item6");
                break;
            case 6:
                // Colliders are disabled before the popup is activated, so the active-object
                // search skips the popup's own colliders and they stay clickable.
                faceControl.GetComponent<ControllerColliders>().disableAllCollider();
                onEnablepopup();
                break;

            case 7:
                
                watchVideo();

                break;
        }
        
        
    }

    void onEnablepopup()
    {
        popupIF.gameObject.SetActive(true);
        popupIF.GetComponent<Animation>().Play("entryIF");
    }


    void watchVideo()
    {
        // Locks this row and stores the watch time and a higher freeCoinsStep, which
        // coinsItemController reads to show a longer countdown before unlocking it.
        this.GetComponent<BoxCollider2D>().enabled = false;
		PlayerPrefs.SetString("LastTime", System.DateTime.Now.ToString());

        int freeCoinsStep = PlayerPrefs.GetInt("freeCoinsStep", 0);
		freeCoinsStep++;
		PlayerPrefs.SetInt("freeCoinsStep", freeCoinsStep);


		GetComponent<UnityAdsController> ().ShowRewardedAd ();
    }
 
    void setGamePoints()
    {
        int coinsNumber = PlayerPrefs.GetInt("gamePoints", 0);
        coinsNumber += 80;

        PlayerPrefs.SetInt("gamePoints", coinsNumber);

        GameObject bar = GameObject.Find("Bar");
        if(bar != null)
        {
            bar.GetComponent<BarController>().updateScore();
        }
        
    }
}
