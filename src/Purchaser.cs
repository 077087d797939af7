using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Facebook.Unity;

public class Purchaser : MonoBehaviour, IStoreListener
{
	private static IStoreController m_StoreController;          // The Unity Purchasing system.
	private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.
	
	// General product identifiers for the non-consumable and subscription products.
	private static string kProductIDNonConsumable    = "nonconsumable";
	private static string kProductIDSubscription     = "subscription"; 

	// Apple App Store-specific product identifiers for the consumable products.
	private static string kProductNameAppleConsumable1		= "com.veldeno.guesscharacters.item1";
	private static string kProductNameAppleConsumable2       = "com.veldeno.guesscharacters.item2";
	private static string kProductNameAppleConsumable3		= "com.veldeno.guesscharacters.item3";
	private static string kProductNameAppleConsumable4       = "com.veldeno.guesscharacters.item4";
	private static string kProductNameAppleConsumable5		= "com.veldeno.guesscharacters.item5";
	private static string kProductNameAppleConsumable6       = "com.veldeno.guesscharacters.item6";
	
	// Google Play Store-specific product identifiers for the consumable products.
	private static string kProductNameGooglePlayConsumable1	= "com.veldeno.guesscharacters.item1";	
	private static string kProductNameGooglePlayConsumable2  = "com.veldeno.guesscharacters.item2";
	private static string kProductNameGooglePlayConsumable3	= "com.veldeno.guesscharacters.item3";
	private static string kProductNameGooglePlayConsumable4  = "com.veldeno.guesscharacters.item4";
	private static string kProductNameGooglePlayConsumable5	= "com.veldeno.guesscharacters.item5";
	private static string kProductNameGooglePlayConsumable6  = "com.veldeno.guesscharacters.item6";

    public const string ITEM1 = "item1";
    public const string ITEM2 = "item2";
    public const string ITEM3 = "item3";
    public const string ITEM4 = "item4";
    public const string ITEM5 = "item5";
    public const string ITEM6 = "item6";

    private static Action<bool> ac;
	
    void Awake()
    {
    }
	
	void Init() 
	{
	}
	
	void Start()
	{
		// If we haven't set up the Unity Purchasing reference
		if (m_StoreController == null)
		{
			// Begin to configure our connection to Purchasing
            InitializePurchasing();
		}
	}
	
	public void InitializePurchasing() 
	{
		if (IsInitialized())
		{
			return;
		}

		var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

		builder.AddProduct(ITEM1, ProductType.Consumable, new IDs {
			{ kProductNameAppleConsumable1, AppleAppStore.Name },
			{ kProductNameGooglePlayConsumable1, GooglePlay.Name },
		});

        builder.AddProduct(ITEM2, ProductType.Consumable, new IDs {
			{ kProductNameAppleConsumable2, AppleAppStore.Name },
			{ kProductNameGooglePlayConsumable2, GooglePlay.Name },
		});

		builder.AddProduct(ITEM3, ProductType.Consumable, new IDs {
			{ kProductNameAppleConsumable3, AppleAppStore.Name },
			{ kProductNameGooglePlayConsumable3, GooglePlay.Name },
		});

        builder.AddProduct(ITEM4, ProductType.Consumable, new IDs {
			{ kProductNameAppleConsumable4, AppleAppStore.Name },
			{ kProductNameGooglePlayConsumable4, GooglePlay.Name },
		});

		builder.AddProduct(ITEM5, ProductType.Consumable, new IDs {
			{ kProductNameAppleConsumable5, AppleAppStore.Name },
			{ kProductNameGooglePlayConsumable5, GooglePlay.Name },
		});

        builder.AddProduct(ITEM6, ProductType.Consumable, new IDs {
			{ kProductNameAppleConsumable6, AppleAppStore.Name },
			{ kProductNameGooglePlayConsumable6, GooglePlay.Name },
		});

		UnityPurchasing.Initialize (this, builder);
	}
	

	private bool IsInitialized()
	{
		return m_StoreController != null && m_StoreExtensionProvider != null;
	}
	
	// Public Functions
	
	public void BuyConsumable()
	{
	}
		
	public void BuyNonConsumable()
	{
		// Buy the non-consumable product using its general identifier. Expect a response either 
		// through ProcessPurchase or OnPurchaseFailed asynchronously.
		BuyProductID(kProductIDNonConsumable);
	}
	
	
	public void BuySubscription()
	{
		// Buy the subscription product using its general identifier. Expect a response either 
		// through ProcessPurchase or OnPurchaseFailed asynchronously.
		BuyProductID(kProductIDSubscription);
	}
	
	
	public void BuyProductID(string productId)
	{
		// If Purchasing has been initialized ...
		try{
			if (IsInitialized())
			{
				// ... look up the Product reference with the general product identifier and the Purchasing system's products collection.
				Product product = m_StoreController.products.WithID(productId);
				
				// If the look up found a product for this device's store and that product is ready to be sold ... 
				if (product != null && product.availableToPurchase)
				{
					Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));// ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed asynchronously.
					m_StoreController.InitiatePurchase(product);
				}
				else
				{
					Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
				}
			}
			// Otherwise ...
			else
			{
				// ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or retrying initialization.
				Debug.Log("BuyProductID FAIL. Not initialized.");
			}
		}
		catch(Exception e){
			Debug.Log("BuyProductID: FAIL. Exception during purchase. " + e);
		}
	}
	
	
	// Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
	// Apple currently requires explicit purchase restoration for IAP.
	public void RestorePurchases()
	{
		// If Purchasing has not yet been set up ...
		if (!IsInitialized())
		{
			// ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
			Debug.Log("RestorePurchases FAIL. Not initialized.");
			return;
		}

		// If we are running on an Apple device ... 
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer)
		{
			// ... begin restoring purchases
			Debug.Log("RestorePurchases started ...");
			
			// Fetch the Apple store-specific subsystem.
			var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
			// Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
			// the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
			apple.RestoreTransactions((bool result) => {
				// The first phase of restoration. If no more responses are received on ProcessPurchase then 
				// no purchases are available to be restored.
				Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
			});
		}
		// Otherwise ...
		else
		{
			// We are not running on an Apple device. No work is necessary to restore purchases.
			Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
		}
	}
	
	
	//  
	// --- IStoreListener
	//
	
	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
		// Purchasing has succeeded initializing. Collect our Purchasing references.
		Debug.Log("OnInitialized: PASS");
		
		// Overall Purchasing system, configured with products for this application.
		m_StoreController = controller;
		// Store specific subsystem, for accessing device-specific store features.
		m_StoreExtensionProvider = extensions;
	}
	
	
	public void OnInitializeFailed(InitializationFailureReason error)
	{
		// Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
		Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
	}

    void setPoints(string itemId) {
        string email = string.Empty;
        string name = string.Empty;
        int age = 0;
        string gender = string.Empty;
        string link = string.Empty;
        string locale = string.Empty;
        string playerID = SystemInfo.deviceUniqueIdentifier;

        PlayerPrefs.SetString("getBuyInApps", "SI");
        if(GetComponent<Login>().isLogin || PlayerPrefs.GetString(GetComponent<Login>().llave+"saveData", "N") == "Y") {
            email = GetComponent<Login>().dataFacebook.email;
            name = GetComponent<Login>().dataFacebook.name;
            age = GetComponent<Login>().dataFacebook.age_range.min;
            gender = GetComponent<Login>().dataFacebook.gender;
            link = GetComponent<Login>().dataFacebook.link;
            locale = GetComponent<Login>().dataFacebook.locale;
        }
        string buyinapp = PlayerPrefs.GetString("getBuyInApps", "NO");
        if(email == null) {
            email = string.Empty;   
        }
		switch (itemId) {
			case ITEM1:
				setGamePoints(400);
				GetComponent<StartUp>().Purchase("In-App 0.99", "IA-099", "buy in Apps", "0.99", "USD");
                OneSignal.SendTag("inapp_purchase1", "0.99");
                GetComponent<FlurryControlTotal>().purcharserFlurry("InApps 0 99", "0.99");
                PlayerPrefs.SetString("c_inapp", PlayerPrefs.GetString("c_inapp", string.Empty)+ ", " + "0.99");
                StartCoroutine(GetComponent<SendToServer>().sendInfo(GetComponent<GeoData>().Data.query, email, name, age, link, gender, locale, PlayerPrefs.GetString("c_inapp", string.Empty), playerID, buyinapp));

                BuyPackageDelay("InApp 0 99");
				break;
			case ITEM2:
				setGamePoints(1000);
				GetComponent<StartUp>().Purchase("In-App 1.99", "IA-199", "buy in Apps", "1.99", "USD");
                OneSignal.SendTag("inapp_purchase2", "1.99");
                GetComponent<FlurryControlTotal>().purcharserFlurry("InApps 1 99", "1.99");
                PlayerPrefs.SetString("c_inapp", PlayerPrefs.GetString("c_inapp", string.Empty)+ ", " + "1.99");
                StartCoroutine(GetComponent<SendToServer>().sendInfo(GetComponent<GeoData>().Data.query, email, name, age, link, gender, locale, PlayerPrefs.GetString("c_inapp", string.Empty), playerID, buyinapp));
                BuyPackageDelay("InApp 1 99");

				break;
			case ITEM3:
				setGamePoints(2500);
				GetComponent<StartUp>().Purchase("In-App 4.99", "IA-499", "buy in Apps", "4.99", "USD");
                OneSignal.SendTag("inapp_purchase3", "4.99");
                GetComponent<FlurryControlTotal>().purcharserFlurry("InApps 4 99", "4.99");
                PlayerPrefs.SetString("c_inapp", PlayerPrefs.GetString("c_inapp", string.Empty)+ ", " + "4.99");
                StartCoroutine(GetComponent<SendToServer>().sendInfo(GetComponent<GeoData>().Data.query, email, name, age, link, gender, locale, PlayerPrefs.GetString("c_inapp", string.Empty), playerID, buyinapp));
                BuyPackageDelay("InApp 4 99");
				break;
			case ITEM4:
				setGamePoints(7000);
				GetComponent<StartUp>().Purchase("In-App 9.99", "IA-999", "buy in Apps", "9.99", "USD");
                OneSignal.SendTag("inapp_purchase4", "9.99");
                GetComponent<FlurryControlTotal>().purcharserFlurry("InApps 9 99", "9.99");
                PlayerPrefs.SetString("c_inapp", PlayerPrefs.GetString("c_inapp", string.Empty)+ ", " + "9.99");
                StartCoroutine(GetComponent<SendToServer>().sendInfo(GetComponent<GeoData>().Data.query, email, name, age, link, gender, locale, PlayerPrefs.GetString("c_inapp", string.Empty), playerID, buyinapp));
                BuyPackageDelay("InApp 9 99");
				break;
			case ITEM5:
				setGamePoints(15000);
				GetComponent<StartUp>().Purchase("In-App 19.99", "IA-1999", "buy in Apps", "19.99", "USD");
                OneSignal.SendTag("inapp_purchase5", "19.99");
                GetComponent<FlurryControlTotal>().purcharserFlurry("InApps 19 99", "19.99");
                PlayerPrefs.SetString("c_inapp", PlayerPrefs.GetString("c_inapp", string.Empty)+ ", " + "19.99");
                StartCoroutine(GetComponent<SendToServer>().sendInfo(GetComponent<GeoData>().Data.query, email, name, age, link, gender, locale, PlayerPrefs.GetString("c_inapp", string.Empty), playerID, buyinapp));
                BuyPackageDelay("InApp 19 99");
				break;
			case ITEM6:
				setGamePoints(35000);
				GetComponent<StartUp>().Purchase("In-App 39.99", "IA-3999", "buy in Apps", "39.99", "USD");
                OneSignal.SendTag("inapp_purchase6", "39.99");
                GetComponent<FlurryControlTotal>().purcharserFlurry("InApps 39 99", "39.99");
                PlayerPrefs.SetString("c_inapp", PlayerPrefs.GetString("c_inapp", string.Empty)+ ", " + "39.99");
                StartCoroutine(GetComponent<SendToServer>().sendInfo(GetComponent<GeoData>().Data.query, email, name, age, link, gender, locale, PlayerPrefs.GetString("c_inapp", string.Empty), playerID, buyinapp));
                BuyPackageDelay("InApp 39 99");
				break;
		}
		PlayerPrefs.SetInt ("no_ads", 1);

        GetComponent<GeoData>().UpdateData();
    }

    public void setGamePoints(int coins) {
        int currentScore = PlayerPrefs.GetInt("gamePoints", 0);
        currentScore += coins;
        PlayerPrefs.SetInt("gamePoints", currentScore);

        GameObject bar = GameObject.Find("Bar");
        if(bar != null) {
            bar.GetComponent<BarController>().updateScore();
        }

        // The popup is inactive until shown, and GameObject.Find skips inactive objects.
        GameObject coinsGainPopUp = System.Array.Find(Resources.FindObjectsOfTypeAll<GameObject>(), popUp => popUp.name == "CoinsGainPopUp");
        coinsGainPopUp.SetActive(true);
        coinsGainPopUp.GetComponent<Animation>().Play("entry");
        GameObject.Find("CoinsGainMessageText").GetComponent<Text>().text = "+ " + coins.ToString() + " Coins";

    }

    void FinsisPopup(){}

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args){
        setPoints(args.purchasedProduct.definition.id);
        return PurchaseProcessingResult.Complete;
    }
	
	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
	{
		// A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
		// this reason with the user to guide their troubleshooting actions.
		Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
	}

    public void BuyPackageDelay(string package) {
		StartCoroutine(BuyPackage(package));
	}
	
	private IEnumerator BuyPackage(string package) {
		yield return new WaitForSeconds(2.0f);
         if (FB.IsInitialized) {
             FB.LogAppEvent(package);
             FB.LogAppEvent("inApp Purcharser");
         }
	}


}
