using UnityEngine;

public class CameraController : MonoBehaviour {


    public float width;

	// Use this for initialization
	void Start () {
        
        float wantedRatio = Screen.height / (2.0f * Camera.main.orthographicSize);

        // If width world units don't fit on screen, enlarge the size. Example: 720×1280, size 5,
        // width 10 gives size 8.89.
        if (Screen.width < wantedRatio * width)
        {
            float pixelsPerUnit = Screen.width / width;
            Camera.main.orthographicSize = Screen.height / (2.0f * pixelsPerUnit );
        }
	}
	
	// Update is called once per frame
	void Update () {
        
	}
}
