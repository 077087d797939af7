/*
 * Builds the coins shop list at Start by cloning a template row coinsItemNumber times, each clone
 * placed coinsItemOffset lower than the last. Clone i turns on the i-th image, quantity and price
 * inside its coinsItemController and lines them up at fixed x offsets. It also tells its
 * onCoinsItemClick which product index it is. The last clone is the rewarded-video row: it hides
 * its separator, shows the countdown text and starts with its collider off. It is shown only when
 * the rewardedVideo ad is ready.
 */
using UnityEngine;
using UnityEngine.Advertisements; // obvious but needed

public class coinsShopController : MonoBehaviour
{
    public TextMesh coinsShopTitle;
    public TextMesh coinsShopTitle2;

    public int coinsItemNumber;
    public GameObject coinsItemReference;
    public float coinsItemOffset;
    public float coinsItemImageCoinsOffset;
    



	void Start ()
    {
        coinsShopTitle.GetComponent<Renderer>().sortingOrder = 11;
        coinsShopTitle2.GetComponent<Renderer>().sortingOrder = 11;

        for (int i = 0; i < coinsItemNumber; i++)
        {
            
            float x = coinsItemReference.transform.position.x;
            // Rows stack downward from the template; with an offset of 1.5, row 0 sits at the
            // template's y and row 2 at y minus 3.
            float y = coinsItemReference.transform.position.y - i * coinsItemOffset;
            GameObject coinsItemClone = Instantiate(coinsItemReference, new Vector3(x, y,0), Quaternion.identity);
           
            coinsItemClone.transform.parent = coinsItemReference.transform.parent;
            coinsItemClone.transform.localScale = new Vector3(1.0f,1.0f,1.0f);

            coinsItemController itemController;
            itemController = coinsItemClone.GetComponent(typeof(coinsItemController)) as coinsItemController;

            // The template's arrays need at least coinsItemNumber entries, because row i indexes
            // element i.
            itemController.coinsItemImages[i].SetActive(true);
            itemController.coinsItemImages[i].transform.position = new Vector3(x - coinsItemImageCoinsOffset, y,1.0f);
            
            itemController.coinsItemQuantities[i].SetActive(true);
            itemController.coinsItemQuantities[i].transform.position = new Vector3(x - coinsItemImageCoinsOffset + 0.8f, y, 1.0f);

           

            itemController.coinsItemQuantities[i].SetActive(true);
			itemController.coinsItemPrices[i].transform.position = new Vector3(x-coinsItemImageCoinsOffset+ 3.0f, y, 1.0f);
			itemController.coinsItemPrices[i].SetActive(true);

            if (i == coinsItemNumber - 1)
            {
                itemController.separator.SetActive(false);
                itemController.timeText.gameObject.SetActive(true);
                itemController.timeText.gameObject.transform.position = new Vector3(x - coinsItemImageCoinsOffset + 0.8f, itemController.timeText.gameObject.transform.position.y, 1.0f);
                // The collider starts off; coinsItemController turns it on once the cooldown has
                // passed.
                coinsItemClone.GetComponent<BoxCollider2D>().enabled = false;
            }

			onCoinsItemClick oci;
			oci = coinsItemClone.GetComponent(typeof(onCoinsItemClick)) as onCoinsItemClick;
			oci.coinsItemNumber = i;

			if (i == coinsItemNumber - 1)
            {
                coinsItemClone.SetActive(Advertisement.IsReady("rewardedVideo"));
            }
			else 
			{
				coinsItemClone.SetActive(true);
			}
        }
        
    }
}
