/*
 * Raises five settings labels to sorting order 3 once at start.
 */
using UnityEngine;

public class settingsController : MonoBehaviour {

	public TextMesh title;
	public TextMesh soundLabel;
	public TextMesh shareLabel;
	public TextMesh rateUsLabel;
	public TextMesh restartLabel;


	// Use this for initialization
	void Start () {
		// Draws these labels above any renderer with a lower order in the same sorting layer, so
		// text is not hidden behind panel sprites.
		title.GetComponent<Renderer> ().sortingOrder = 3;
		soundLabel.GetComponent<Renderer> ().sortingOrder = 3;
		shareLabel.GetComponent<Renderer> ().sortingOrder = 3;
		rateUsLabel.GetComponent<Renderer> ().sortingOrder = 3;
		restartLabel.GetComponent<Renderer> ().sortingOrder = 3;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
