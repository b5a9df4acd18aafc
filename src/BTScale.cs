/*
 * Each frame, sizes this RectTransform to realwidth and realheight times the smaller of the ratios
 * parent width/1032 and parent height/600.
 */
using UnityEngine;

public class BTScale : MonoBehaviour {
	public RectTransform parentsize;
	public float realwidth;
	public float realheight;
	void Update ()
	{
		float scalew = parentsize.rect.width / 1032;
		float scaleh = parentsize.rect.height / 600;
		float finalscale = 0;

		// For example, a 516 by 600 parent gives ratios of 0.5 and 1, so 0.5 is used.
		if (scalew < scaleh) {
			finalscale = scalew;
		} else {
			finalscale = scaleh;
		}
		gameObject.GetComponent<RectTransform> ().sizeDelta = new Vector2 (realwidth * finalscale, realheight * finalscale);
	}
}
