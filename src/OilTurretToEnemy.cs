/*
 * Spawns a growing oil circle that lives lifeTime seconds. Its trigger radius starts at 0.3 and
 * grows 0.3 per second until it reaches 1.2, about three seconds. Each enemy entering it loses old
 * FxOil effects, gets damage over time and carries a fresh oil trail. PassOilBulletInfoToOilCirle
 * must be called before any enemy enters, or damage and duration stay zero.
 */
using UnityEngine;

public class OilTurretToEnemy : MonoBehaviour
{
    private float bulletDamage;
    private float explostionRadius;
    private float slowDuration;
    public float lifeTime;
    private CircleCollider2D cirColider;

    private float timer; 
    public GameObject OilTrailGobj; 

	// Use this for initialization
	void Start () {
        Destroy(gameObject, lifeTime);
        cirColider = gameObject.GetComponent<CircleCollider2D>();
        cirColider.radius = 0.3f;
    }
	
	// Update is called once per frame
	void Update () {
        // Checked before adding, so the radius can end slightly above 1.2.
        if (cirColider.radius < 1.2f)
        {
            cirColider.radius += 0.3f * Time.deltaTime;
        }
    }

    public void PassOilBulletInfoToOilCirle(float _damage, float _explosRad, float slowTime_)
    {
        bulletDamage = _damage;
        explostionRadius = _explosRad;
        slowDuration = slowTime_;
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        // Contains matches any tag that includes Enemy, not only the exact tag.
        if (coll.gameObject.tag.Contains("Enemy"))
        {

            foreach (Transform child_ in coll.gameObject.transform)
            {
                if (child_.name.Contains("FxOil"))
                {
                    // Removes earlier oil effects after half a second so the new trail replaces
                    // them.
                    Destroy(child_.gameObject, 0.5f);
                }
            }

            EnemyHealth eneHealth = coll.gameObject.GetComponent<EnemyHealth>();
            eneHealth.AddDamagePerSec(true,slowDuration,bulletDamage);
            GameObject objTrail = GameObject.Instantiate(OilTrailGobj, coll.transform.position, coll.transform.rotation) as GameObject;
            objTrail.transform.parent = coll.transform;
            // The trail follows the enemy as its child and is destroyed when the slow ends.
            Destroy(objTrail, slowDuration);
        }
    }
    void OnTriggerExit2D(Collider2D coll)
    {
    }
}
