/*
 * Applies fire damage over time to any collider tagged Enemy while it stays in this trigger, plus
 * a random crit hit. ReciveFireDamage must set the values first; the chances and crit damage
 * otherwise stay zero.
 */
using UnityEngine;

public class FireDamage : MonoBehaviour
{
    private EnemyHealth enemyHealth;
    public float fireDamage;
    private int stunChance;
    private int critChance;
    private float critDamage;

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {

	}

    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.tag == "Enemy")
        {
            enemyHealth = other.gameObject.GetComponent<EnemyHealth>();
            enemyHealth.AddDamage(fireDamage * Time.deltaTime);
            // Integer Range excludes 100, so randInt is 1 to 99; with critChance 10, rolls 1 to 9
            // add critDamage once per physics step.
            int randInt = Random.Range(1,100);
            if(randInt < critChance)
            {
                enemyHealth.AddDamage(critDamage);
            }
        }   
    }

    public void ReciveFireDamage(float fireDamage_, int stunChance_ , int critChance_ , float critDamage_)
    {
        fireDamage = fireDamage_;
        stunChance = stunChance_;
        critDamage = critDamage_;
        critChance = critChance_;
    }
}
