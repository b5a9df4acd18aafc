/*
 * Holds references to two UI buttons, kick and punch, which are assigned in the Unity inspector.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnimButton : MonoBehaviour {

	public Button kick;
	public Button punch;
}
