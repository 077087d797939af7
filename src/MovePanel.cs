using UnityEngine;

using UnityEngine.Advertisements;

public class MovePanel : MonoBehaviour
{
    public GameObject panel;
      // Use this for initialization
	void Start ()
    {
	    
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    public void move(Vector2 newPos)
    {
        panel.transform.position = new Vector3(newPos.x,newPos.y,panel.transform.position.z);
    }
}
