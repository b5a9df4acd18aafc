/*
 * Tracks a health value on a 0-100 scale, showing health/100 as the scrollbar size; the bar
 * component is switched off at Start.
 */
using UnityEngine;
using UnityEngine.UI;
public class MaleHealthControl : MonoBehaviour {
	public float MaleHealth;
	public Scrollbar maleHealthBar;
	void Start ()
	{
		maleHealthBar.enabled = false;
	}
	
	public void MaleTakeDamage(float amount)
	{
		
		MaleHealth -= amount;
		maleHealthBar.size = MaleHealth / 100;
		
		if(MaleHealth < 0)
			MaleHealth = 0;
		else if ( MaleHealth > 100 )
			MaleHealth = 100;
		
	}
}
