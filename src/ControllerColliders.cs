/*
 * Toggles mouse input across the scene by switching every BoxCollider2D, BoxCollider and
 * CircleCollider2D on active GameObjects off or on; onCoinsItemClick calls disableAllCollider
 * before showing its popup.
 */
using UnityEngine;

public class ControllerColliders : MonoBehaviour
{
    public void disableAllCollider()
    {
        GameObject[] objs;
        // FindObjectsOfType returns only active objects, so colliders on inactive GameObjects keep
        // their state.
        objs = GameObject.FindObjectsOfType(typeof(GameObject)) as GameObject[];

        foreach (GameObject singleObj in objs)
        {
            // Each type is checked separately, so an object with several of these types has all of
            // them switched; other collider types are left alone.
            if (singleObj.GetComponent<BoxCollider2D>() != null)
            {
                singleObj.GetComponent<BoxCollider2D>().enabled = false;
            }
            if (singleObj.GetComponent<BoxCollider>() != null)
            {
                singleObj.GetComponent<BoxCollider>().enabled = false;
            }
            if (singleObj.GetComponent<CircleCollider2D>() != null)
            {
                singleObj.GetComponent<CircleCollider2D>().enabled = false;
            }

        }
        
    }

    /// <summary>
    /// Enables the same three collider types that disableAllCollider turns off.
    /// </summary>
    public void enableAllCollider()
    {
        GameObject[] objs;
        objs = GameObject.FindObjectsOfType(typeof(GameObject)) as GameObject[];

        foreach (GameObject singleObj in objs)
        {
            if (singleObj.GetComponent<BoxCollider2D>() != null)
            {
                singleObj.GetComponent<BoxCollider2D>().enabled = true;
            }
            if (singleObj.GetComponent<BoxCollider>() != null)
            {
                singleObj.GetComponent<BoxCollider>().enabled = true;
            }
            if (singleObj.GetComponent<CircleCollider2D>() != null)
            {
                singleObj.GetComponent<CircleCollider2D>().enabled = true;
            }

        }

    }
}
