using UnityEngine;

public class BGScale : MonoBehaviour {
	
	public RectTransform parentsize;	// variable to store the parent's size
	
	// Update is called once per frame
	void Update () {
		// Runs every frame, so this object follows the parent's size as it resizes.
		gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2 (parentsize.rect.width, parentsize.rect.height);	// change this object's size to the parent's
	}
}
