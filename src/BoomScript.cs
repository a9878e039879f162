/*
 * Deals 400 damage to each Enemy-tagged collider entering the trigger; ActiveBoom spawns an effect
 * removed after 5 seconds.
 */
using UnityEngine;

public class BoomScript : MonoBehaviour {
	public GameObject FxBoomBang;

	void OnTriggerEnter2D (Collider2D other_){
		if (other_.tag == "Enemy") {
			EnemyHealth e = other_.gameObject.GetComponent <EnemyHealth> ();
			e.AddDamage (400);
		}
	}

	public void ActiveBoom (){
		GameObject l = Instantiate(FxBoomBang,transform.position,transform.rotation)as GameObject;
		Destroy (l,5f);
	}
}
