/*
 * Each collision with a playerbullet-tagged object lowers a hit counter by one, shows the new
 * value on a Text and destroys the bullet.
 */
using UnityEngine;

using UnityEngine.UI;

public class EnemyDamage : MonoBehaviour {
	public Text Enemytext;
	public int enemyDamage =50;


	public void OnCollisionEnter(Collision col) {
		if(col.gameObject.tag == "playerbullet")
		{
			enemyDamage -=1;
			// Concatenating with an empty string turns the int into its text, so 50 becomes "50".
			Enemytext.text = string.Empty + enemyDamage;
			Destroy(col.gameObject);
		}
	}

}
