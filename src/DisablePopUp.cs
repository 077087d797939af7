using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Deactivates its own game object whenever DisableThisPopUp is called.
/// </summary>
public class DisablePopUp : MonoBehaviour
{
    //PopUp disabler
    
    public void DisableThisPopUp()
    {
        gameObject.SetActive(false);
    }
}
