/*
 * Tracks an enemy's health, shows it on a slider hidden until the first hit, and removes the enemy
 * when health drops to zero. Start copies maxHealth from the Enemy component on the same object.
 * Damage arrives directly through AddDamage, or over time through AddDamagePerSec, which Update
 * applies each frame until an Invoke timer clears the flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyHealth : MonoBehaviour {
	//Variable for creep speed
	public float creepSpeed;

	//Variables for creep health
	public float maxHealth;
	public float currentHealth;
	public Slider heathSlider;
	public bool isAlive = true;
	
	//Variable for FX
	public GameObject ExplosionFx;
	Camera m_Camera;
    Enemy enemyScr;

    bool oilCheckBool;
    float damageDuration;
    float time_;
    float oidDamage;

    void Start(){
        enemyScr = GetComponent<Enemy>();

        maxHealth = enemyScr.maxHealth;

		currentHealth = maxHealth;
		heathSlider.maxValue = maxHealth;
		heathSlider.value = currentHealth;
		heathSlider.gameObject.SetActive(false);
        time_ = 0;

        oilCheckBool = false;
    }
	void Update(){
		if (currentHealth <= 0)
        {
            isAlive = false;
            EnemyDeath();
            PlayerStart.Money ++;
		}
        else
        {
            heathSlider.value = currentHealth;
        }

        if(oilCheckBool)
        {
            time_ = Time.deltaTime;
            // Scaling by frame time makes oidDamage a per-second rate: at 10 and a 0.02 s frame,
            // 0.2 is taken.
            AddDamage(time_ * oidDamage);
        }
    }

	//If creep is dead
	void EnemyDeath(){

        ObjectPoolFx ps = GameObject.Find("PoolCreepExploseFx").GetComponent<ObjectPoolFx>();
        ps.ActivePoolObj(this.transform.position);

        //Destroying this enemy
        WaySpawner.NumberOfCreepsInMap--;
        WaySpawner.currNumberInBigTurn--;
        // Destroying the root removes the whole enemy hierarchy, not only this object.
        Destroy (this.transform.root.gameObject);
	}

    public void AddDamage(float _damage)
    {
        heathSlider.gameObject.SetActive(true);
        currentHealth -= _damage;
    }
    public void AddDamagePerSec(bool checkBool, float duration, float damage_)
    {
        oilCheckBool = checkBool;
        damageDuration = duration;
        oidDamage = damage_;
        Invoke("SwitchCheckBool", duration);
        Debug.Log("oil damage: " + oidDamage);
    }
    void SwitchCheckBool()
    {
        oilCheckBool = false;
    }
}
