/*
 * Shows a rewarded video ad when its placement is ready and pays 80 coins only if the viewer
 * watches to the end. A paid view saves the new total, refreshes the score bar and opens the coins
 * popup, while skipped or failed views only log.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class UnityAdsController : MonoBehaviour
{
    public void ShowRewardedAd()
    {
        // If the placement is not ready, nothing is shown and no result callback runs.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                setGamePoints();
                break;

            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;

            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }

    private void setGamePoints()
    {
        int sumPoints = PlayerPrefs.GetInt("gamePoints", 0);
        // The reward is fixed, so a saved total of 120 becomes 200.
        sumPoints += 80;
        PlayerPrefs.SetInt("gamePoints", sumPoints);

        GameObject bar = GameObject.Find("Bar");
        if (bar != null)
        {
            bar.GetComponent<BarController>().updateScore();
        }

        // The popup is inactive until shown, and GameObject.Find skips inactive objects.
        GameObject coinsGainPopUp = System.Array.Find(Resources.FindObjectsOfTypeAll<GameObject>(), popUp => popUp.name == "CoinsGainPopUp");
        coinsGainPopUp.SetActive(true);
        coinsGainPopUp.GetComponent<Animation>().Play("entry");
        // The message text is looked up only after the popup is activated, because GameObject.Find
        // skips inactive objects.
        GameObject.Find("CoinsGainMessageText").GetComponent<Text>().text = "+ " + 80 + " Coins";
    }
}
