/*
 * Plays the popup's "exit" animation on a click released over this object, or when close is
 * called.
 */
using UnityEngine;

public class ColsePopupIFResp : MonoBehaviour {

    public GameObject popu;

    public void close()
    {
        popu.GetComponent<Animation>().Play("exit");
    }

    private void OnMouseUpAsButton()
    {
        close();
    }
}
