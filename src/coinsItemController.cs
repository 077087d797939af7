/*
 * Drives one shop row. At Start it draws the row's quantity, price and timer texts at sorting
 * order 11. While the timer text is shown, each frame counts down a cooldown from the "LastTime"
 * string set by onCoinsItemClick.watchVideo. The cooldown lasts 1, 2, 5, 7 or 10 minutes as
 * "freeCoinsStep" rises. When it ends, the text clears and the row's collider is re-enabled.
 */
using UnityEngine;

public class coinsItemController : MonoBehaviour
{
   
	public GameObject[] coinsItemImages;
	public GameObject[] coinsItemQuantities;
	public GameObject[] coinsItemPrices;

    public GameObject separator;

    public TextMesh timeText;


    private System.DateTime LastTime;

	void Start ()
    {
       for (int i = 0; i < coinsItemQuantities.Length; i++)
        {
			coinsItemQuantities[i].GetComponent<Renderer>().sortingOrder = 11;
        }

		for (int i = 0; i < coinsItemPrices.Length; i++)
		{
			coinsItemPrices[i].GetComponent<Renderer>().sortingOrder = 11;
		}

        timeText.GetComponent<Renderer>().sortingOrder = 11;
    }
	
	void Update ()
    {
        if (this.timeText.gameObject.activeSelf)
        {
            LastTime = System.DateTime.Now;
            System.DateTime LastTimeFromDevice;
            // A missing or unparseable LastTime counts as MinValue, so the elapsed time is huge
            // and the row is available at once.
            if (!System.DateTime.TryParse(PlayerPrefs.GetString("LastTime"), out LastTimeFromDevice))
            {
                LastTimeFromDevice = System.DateTime.MinValue;
            }
            System.TimeSpan NextPlayTime = LastTime - LastTimeFromDevice;
            System.TimeSpan modeCoolDownTime = calculateFreeCoinsDelayTime();
            System.TimeSpan remainingTimeTillPlay = modeCoolDownTime - NextPlayTime;
			
            if (System.TimeSpan.Compare(remainingTimeTillPlay, new System.TimeSpan(0, 0, 0)) > 0)
            {
                // Shows only the Minutes and Seconds parts, so 1 min 5 s remaining prints
                // "Available in 01 : 05".
                this.timeText.text = "Available in " + remainingTimeTillPlay.Minutes.ToString().PadLeft(2, '0') + " : " + remainingTimeTillPlay.Seconds.ToString().PadLeft(2, '0');
			
			}
			else
            {
                this.timeText.text = string.Empty;
                this.gameObject.GetComponent<BoxCollider2D>().enabled = true;
            }
        }

    }

	System.TimeSpan calculateFreeCoinsDelayTime()
	{
		int freeCoinsStep = PlayerPrefs.GetInt("freeCoinsStep", 0);
		System.TimeSpan timeSpan;
		if (freeCoinsStep >= 0 && freeCoinsStep < 3)
		{
			timeSpan = new System.TimeSpan(0, 1, 0);
		}
		else if (freeCoinsStep >= 3 && freeCoinsStep < 5)
		{
			timeSpan = new System.TimeSpan(0, 2, 0);
		}
		else if (freeCoinsStep >= 5 && freeCoinsStep < 7)
		{
			timeSpan = new System.TimeSpan(0, 5, 0);
		}
		else if (freeCoinsStep >= 7 && freeCoinsStep < 9)
		{
			timeSpan = new System.TimeSpan(0, 7, 0);
		}
		else
		{
			timeSpan = new System.TimeSpan(0, 10, 0);
		}

		return timeSpan;

	}
}
