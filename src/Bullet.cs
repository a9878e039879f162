/*
 * Flies a projectile toward the Transform given to Seek and, on arrival, applies an effect chosen
 * by its GameObject name: rocket splash, cannon hit, oil patch, or the violet, stun and time
 * slows. PassDamageNRange supplies the stats before flight. Spent bullets are deactivated rather
 * than destroyed, and a lost target shows a pooled effect and deactivates.
 */
using UnityEngine;


public class Bullet : MonoBehaviour {
	public float speed;
	public float explostionRadius;
	private Transform target;
	public GameObject ImpactFX;
	public int ImpactFxIndex;
	public GameObject SpecialFxOnCreeps;
	public float FxPosFixXaxis;		//"ImpactFX"を少し移動する。=フォックスがタアーゲットの中心に集中しない様にする。=向けられる角度の影響を防ぐ。
	public float FxPosFixYaxis;		//Y軸 
	public float explositionTime=1f;
	
	
	private float bulletDamage;
	/// <summary>
	/// Zero sends the arrival to HitTarget, any other value to SlowTarget.
	/// </summary>
	public float bulletSlow;		//　遅くさせる　＆　0.0f～　
	public float slowDuration;

	private float curBulletSlow;
	private int randomStunTo100;
	private int randomCritTo100;
	public int stunChance;
	public int critChance;
	/// <summary>
	/// Multiplier applied to damage on a critical roll, e.g. 1.5 turns 40 into 60.
	/// </summary>
	public float perCenOfCritDamage;
	
	
	private GameObject[] enemies;
	private AudioSource audioS;
	private SoundController sc;

	private bool playSoundBool = true;

	/// <summary>
	/// Kept as a field so HitTarget and SlowTarget can offset effects along the last flight
	/// direction.
	/// </summary>
	private Vector2 dir;


	public void Seek (Transform _target)
	{
		target=_target;
	}
	
	/// <summary>
	/// Overwrites the Inspector values; call it before the bullet flies, since Update and the hit
	/// methods read these fields.
	/// </summary>
	public void PassDamageNRange(float _damage, float _speed, float _bulletSlow, float _explosRad, int stunChance_, int critChance_, float perCritDamage_,float slowTime_)
	{
		bulletDamage = _damage;
		speed=_speed;
		bulletSlow=_bulletSlow;

		explostionRadius=_explosRad;
		stunChance = stunChance_;
		critChance = critChance_;
		perCenOfCritDamage = perCritDamage_;
		
		
		slowDuration=slowTime_;
		
	}
	
	void Start ()
	{
	}
	
	
	void Update ()
	{
		// Unity reports a destroyed target as null, so the bullet stops here instead of chasing
		// it.
		if (target == null){
			if(ImpactFX){

				ObjectPoolFx pf=GameObject.Find("PoolBulletNotargetExplose").GetComponent<ObjectPoolFx>();
				pf.ActivePoolObj (this.transform.position);
			}
			gameObject.SetActive(false);
			return;}//Obj else to stay in the screen when came to base
		
		dir = (Vector2)target.position - (Vector2)transform.position;
		
		
		//弾を回転させる角度の指定
		float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
		
		float distanceThisFrame = speed * Time.deltaTime;
		
		// Counts as a hit when the remaining distance is at most this frame's step plus 0.1, e.g.
		// speed 10 at 0.02 s steps 0.2, so a fast bullet cannot step past its target.
		if(dir.magnitude-distanceThisFrame<=0.1f)
		{
			if(bulletSlow==0)
			{  HitTarget(); }
			if(bulletSlow!=0)
			{ SlowTarget(); }
			return;
		}
		transform.Translate (dir.normalized * distanceThisFrame, Space.World);
		// Rotation about z turns the sprite to face the flight direction.
		transform.rotation = Quaternion.AngleAxis (angle, Vector3.forward);	
		
	}
	void HitTarget()
	{
		Vector3 FxPos=this.transform.position;
		// The offset scales the unit direction per axis, e.g. dir (3,4) with FxPosFixXaxis 0.5
		// moves x by 0.3.
		FxPos.x+=dir.normalized.x*FxPosFixXaxis;
		FxPos.y+=dir.normalized.y*FxPosFixYaxis;

		//FX Normal
		if(this.name.Contains("BulletRocket"))
		{
			if(ImpactFX)
			{
				ObjectPoolFx pf=GameObject.Find("PoolRocketFx").GetComponent<ObjectPoolFx>();
				pf.ActivePoolObj (FxPos);
				
			}
			Explode();
		}

		else if(this.name.Contains("BulletCanon"))
		{
			if(ImpactFX){				
			GameObject effect = (GameObject)Instantiate (ImpactFX, FxPos, transform.rotation);
			}
			HitEnemy(target,bulletDamage);
		}

		//Explostion Slow Gameobject instantiate on hit
		else if(this.name.Contains("BulletOil"))
		{
			if(ImpactFX)
			{	
			GameObject effect = (GameObject)Instantiate (ImpactFX, this.transform.position, transform.rotation);
			// Oil bullets deal no damage themselves; the spawned object receives damage, radius
			// and duration.
			effect.GetComponent<OilTurretToEnemy>().PassOilBulletInfoToOilCirle(bulletDamage,explostionRadius,slowDuration);
			}
		}


		
		gameObject.SetActive(false);
	}
	

	void SlowTarget()
	{
		Vector3 FxPos=this.transform.position;
		FxPos.x+=dir.normalized.x*FxPosFixXaxis;
		FxPos.y+=dir.normalized.y*FxPosFixYaxis;

		//die, attack Layer FX
		if(this.name.Contains("BulletViolet"))
		{
			SlowAndHitEnemy(target);
			
			if(ImpactFX){
				GameObject fx = (GameObject)Instantiate (ImpactFX, FxPos, transform.rotation);
				// Parenting to the target makes the effect follow the creep.
				fx.transform.parent=target;
			}
			gameObject.SetActive(false);
		}


		//SlowEnemy
		if(this.name.Contains("BulletTime"))
		{
			SlowRange();
			if(ImpactFX){
				ObjectPoolFx pf=GameObject.Find("PoolTimeFx").GetComponent<ObjectPoolFx>();
				pf.ActivePoolObj (transform.position);
			}
			gameObject.SetActive(false);
		}

		if(this.name.Contains("BulletStun"))
		{
			SlowAndHitEnemy(target);
		
			if(ImpactFX){
				GameObject effect = (GameObject)Instantiate (ImpactFX, FxPos, transform.rotation);
				effect.transform.parent=target;
				// The effect lasts exactly as long as the slow.
				Destroy(effect,slowDuration);
			}
			gameObject.SetActive(false);
		}
	}
	
	void Explode ()
	{
		enemies = GameObject.FindGameObjectsWithTag("Enemy");
		foreach (GameObject enemy in enemies)
		{
			
			// Distance is measured from the target, not the bullet, so the splash centres on the
			// creep hit.
			float distance = Vector3.Distance(target.position, enemy.transform.position);
			if (distance<=explostionRadius)
			{
				// Damage falls linearly to zero at the edge, e.g. damage 100, radius 2, distance
				// 0.5 gives 75.
				HitEnemy(enemy.transform, bulletDamage*(explostionRadius-distance)/explostionRadius);
			}
		}
	}
	
	void SlowRange ()
	{
		enemies = GameObject.FindGameObjectsWithTag("Enemy");
		foreach (GameObject enemy in enemies)
		{	
			float distance = Vector3.Distance(target.position, enemy.transform.position);
			if(distance<=explostionRadius)
			{
				//クリープをspeedを落とすフラグ＆時間の設定
				Enemy enemyPs=enemy.GetComponent<Enemy>();
				enemyPs.ReduceSpeed(bulletSlow,slowDuration);
				
				if(SpecialFxOnCreeps!=null)
				{
					GameObject effect = (GameObject)Instantiate (SpecialFxOnCreeps, this.transform.position, transform.rotation);
					effect.transform.parent=enemy.transform;
					// Zero local position centres the effect on the creep.
					effect.transform.localPosition=new Vector3(0,0,0);
					Destroy(effect,slowDuration);
				}
			}
		}
	}
	
	void HitEnemy(Transform _enemy,float _bulletDamage)
	{
		EnemyHealth enemyHealth = _enemy.gameObject.GetComponent<EnemyHealth>();
		Enemy enemy = _enemy.gameObject.GetComponent<Enemy>();


		// Objects lacking either component take no damage or stun.
		if(enemyHealth!=null && enemy!=null)
		{
			// Integer Range excludes 100, giving 0 to 99, so critChance 25 crits a quarter of hits
			// and 100 always crits.
			randomCritTo100 = Random.Range(0,100);
			if(randomCritTo100<critChance)
			{
				enemyHealth.AddDamage(_bulletDamage*perCenOfCritDamage);
			}
			else if(randomCritTo100>=critChance)
			{
				enemyHealth.AddDamage(_bulletDamage);
			}

			// A separate roll, so stun is independent of the crit result.
			randomStunTo100 = Random.Range(0,100);
			if (randomStunTo100 < stunChance)
			{
				enemy.StunCreep();
			}
		}	
	}
	
	void SlowAndHitEnemy(Transform _enemy)
	{
		EnemyHealth enemyHealth = _enemy.gameObject.GetComponent<EnemyHealth>();
		Enemy enemy = _enemy.gameObject.GetComponent<Enemy>();
		if(enemyHealth!=null && enemy!=null)
		{
			enemyHealth.AddDamage(bulletDamage);
			//クリープをspeedを落とすフラグ＆時間の設定
			if(bulletSlow!=0)
			{
				enemy.ReduceSpeed(bulletSlow,slowDuration);
			}
		}	
	}
	
	void OnDrawGizmosSelected()
	{
		Gizmos.color = Color.red;
		Gizmos.DrawWireSphere (transform.position, explostionRadius);
		
	}
	
}
