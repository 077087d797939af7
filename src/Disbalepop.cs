/*
 * Hides the GameObject carrying this component whenever DisableElement is called.
 */
using UnityEngine;

public class Disbalepop : MonoBehaviour {

	public void DisableElement () {
		gameObject.SetActive(false);
	}
}
