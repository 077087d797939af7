using UnityEngine;

public class ClickOnRank : MonoBehaviour
{
    public GameObject button;

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    void OnMouseDown()
    {
        button.transform.localScale -= new Vector3(0.15f,0.15f,0f);
    }

    void OnMouseUp()
    {
        button.transform.localScale += new Vector3(0.15f, 0.15f, 0f);
    }
}
