using System.Globalization;
using UnityEngine;

/// <summary>
/// Reports a paid purchase as the purchase event of the FireController on the same object.
/// </summary>
public class StartUp : MonoBehaviour {

    public void Purchase(string name, string id, string category, string price, string currency)
    {
        GetComponent<FireController>().purcharserFirebase(name, float.Parse(price, CultureInfo.InvariantCulture));
    }
}
