/*
 * Opens url when a click is released over this object.
 */
using UnityEngine;

public class OpenUrl : MonoBehaviour
{
    public string url;

    void OnMouseUpAsButton()
    {
        Application.OpenURL(url);
    }
}
