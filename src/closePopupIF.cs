/*
 * Closes a popup by re-enabling all colliders and playing its exit animation.
 */
using UnityEngine;

public class closePopupIF : MonoBehaviour {
	public Disbalepop popu;
	public ControllerColliders colliderControl;

	public void close(){
		colliderControl.enableAllCollider();
		popu.GetComponent<Animation>().Play("exitIF");
	}
}
