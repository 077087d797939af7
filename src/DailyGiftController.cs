/*
 * Runs the daily gift. Start reads the last claim time saved as a string. When at least giftEach
 * seconds have passed, or nothing was saved, it opens the popup with the gift closed. Pressing the
 * gift saves the current time, awards coinsDailyGift through the purchaser, shows the opened gift
 * and starts a once-per-second countdown to the next gift.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class DailyGiftController : MonoBehaviour
{
    
    //Referneces
    public ContainersController  m_uiController;

    public Text              m_giftTopText;

    public GameObject        m_counterObject;
    public Text              m_counterText;

    public GameObject        m_giftButton;
    public GameObject        m_giftImageOpen;
    public GameObject        m_giftImageClose;
    public GameObject        m_botTapText;
    public GameObject        m_botText;
    public GameObject        m_giftExit;

    public ParticleSystem    m_giftStars;

	public Purchaser		 inAppControl;
	
	/// <summary>
	/// This is set only on a press, and the countdown measures from it.
	/// </summary>
	private DateTime lastTime;


	public void Start()
	{
		//Locals
		
		string	savedTime;
		DateTime currentTime;
		
		print("Check");
		
		//Getting the time from local
		
		savedTime	=	"2pics1word_gift_time";  
		
		currentTime	= 	DateTime.Now;

		// With nothing saved, MinValue is parsed back, so the elapsed time is huge and the gift
		// opens on first run.
		DateTime defaultDate = DateTime.MinValue;

		//String to DateTime

		DateTime savedDate	=	DateTime.Parse(
		PlayerPrefs.GetString(savedTime, defaultDate.ToString() ) );

		//Seconds

		double duration	= 	( currentTime - savedDate ).TotalSeconds;

		//Verfy ifa day has passed

		if(duration >= Utilidades.giftEach)
		{
			//Opening gift screen

			m_uiController.UIGift(true);

			//First time config

			OnGiftStart();


		}
			
	}

	public void OnGiftStart()
    {
        m_giftTopText.text          =       "DAILY GIFT";
        m_giftImageOpen.SetActive(false);
        m_giftButton.SetActive(false);
        m_counterObject.SetActive(false);
        m_botText.SetActive(false);
        m_giftExit.SetActive(false);

        m_botTapText.SetActive(true);
        m_giftImageClose.SetActive(true);
	}

	//When pressed open gift

	public void OnGiftButtonPress()
    {
		//Saving time

		lastTime = DateTime.Now;
		// The time is stored in the current culture's text format, which Start reads back with
		// DateTime.Parse.
		PlayerPrefs.SetString("2pics1word_gift_time", lastTime.ToString() );
		
		// updateCounter runs immediately and then every second, until it reaches zero or
		// OnGiftStop is called.
		InvokeRepeating( "updateCounter", 0f , 1f);

        m_giftTopText.text          =       "+"+Utilidades.coinsDailyGift+" Coins";
        m_botTapText.SetActive(false);

        m_giftImageClose.SetActive(false);
        m_giftButton.SetActive(true);
        m_counterObject.SetActive(true);
        m_botText.SetActive(true);
        m_giftImageOpen.SetActive(true);
        m_giftExit.SetActive(true);

        GiftStars();
        // Coins are awarded on the same press that saves the time, so Start won't offer the gift
        // again for giftEach seconds.
        inAppControl.setGamePoints(Utilidades.coinsDailyGift);
    }

	//Counter

	private void updateCounter()
	{
		//Calculating remaining time
		
		double seconds		=	Utilidades.giftEach-(DateTime.Now - lastTime).TotalSeconds;
		
		// For example, 3725 remaining seconds give hours 1, minutes 2 and seconds 5, displayed as
		// 01h : 02m : 05s.
		seconds = System.Math.Round(seconds);
		
		int hours			=	Mathf.FloorToInt((float)seconds / 3600f );
		int minutes			=	Mathf.FloorToInt((float)seconds % 3600f / 60f	);
		int leftSeconds		=	Mathf.FloorToInt((float)seconds % 3600f % 60f);
		
		m_counterText.text 		= 	(hours < 10 	? "0" : string.Empty )		+ 	hours.ToString() 		+ 	"h : ";
		m_counterText.text 	+=	(minutes < 10 	? "0" : string.Empty )	+ 	minutes.ToString()  	+ 	"m : ";
		m_counterText.text 	+=	(leftSeconds < 10 	? "0" : string.Empty )		+ 	leftSeconds.ToString() 		+ 	"s";
		
		//Stop count

		if(seconds <= 0)	
		{
			// CancelInvoke with no argument stops every invoke on this component, not only
			// updateCounter.
			CancelInvoke();
			
		}
		
	}

	public void OnGiftStop()
	{
		CancelInvoke();
	}
	
	
    public void GiftStars()
    {
        m_giftStars.Play();
    }
}
