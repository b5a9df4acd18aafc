/*
 * Plays the siren clip at this object's current position on start and every 31 seconds after that,
 * each time through a newly started coroutine.
 */
using UnityEngine;
using System.Collections;

public class PoliceSiren : MonoBehaviour {

	public AudioClip policeSirenSound;

	void Start () {
		StartCoroutine("PoliceSound");
	}



	IEnumerator PoliceSound() {
		AudioSource.PlayClipAtPoint(policeSirenSound,transform.position,1.0f);
		yield return new WaitForSeconds(31);
		StartCoroutine(PoliceSound());
	}

	void Update () {
	
	}
}
