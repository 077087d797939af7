/*
 * Deactivates its own game object whenever DisableThis is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisableGameObject : MonoBehaviour
{
	public void DisableThis()
	{
		gameObject.SetActive (false);
	}
}
