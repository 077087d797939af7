/*
 * Prints "Event Fire" to the console whenever purcharserFirebase is called.
 */
using UnityEngine;


public class FireController : MonoBehaviour {
    
	public void purcharserFirebase(string name, float value) {
        print("Event Fire");
    }
}
