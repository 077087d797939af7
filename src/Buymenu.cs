/*
 * Fills a vertical list by cloning the template item itemsNb minus one times below it, so the
 * template itself counts as the first entry.
 */
using UnityEngine;

public class Buymenu : MonoBehaviour {

    public GameObject item;
    public int itemsNb;
    public string textShop = "";
    public string textMoreHints = "";

	// Use this for initialization
	void Start () {
        
        // With itemsNb 3, clones land 2.79 and 5.58 units below the template. An itemsNb of 1 or
        // less makes no clones.
        for (int i = 0; i < itemsNb-1; i++)
        {
            float newX = item.transform.position.x;
            float newY = item.transform.position.y - (i+1) * 2.79f;

            var clone = Instantiate(item, new Vector3(newX, newY, 0), Quaternion.identity);

            // The clone is reparented to the template's parent and its local scale is reset to 1.
            clone.transform.parent = item.transform.parent;
            clone.transform.localScale = new Vector3(1f, 1f, 1f);
        }
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
