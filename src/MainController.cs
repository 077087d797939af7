/*
 * Holds a shop button reference that Start does not use.
 */
using UnityEngine;

public class MainController : MonoBehaviour
{
    public GameObject shopButton;

    void Start ()
    {

    }
}
