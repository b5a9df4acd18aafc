/*
 * Destroys its own GameObject roughly 0.55 seconds after Update first runs.
 */
using UnityEngine;

public class destroyparticle : MonoBehaviour
{

	void Update ()
	{
		Destroy(gameObject,0.55f);
	}
}
