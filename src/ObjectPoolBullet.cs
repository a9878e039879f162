/*
 * Prebuilds poolSize inactive bullet copies as children in Start. PooledBulletMt activates and
 * returns the first inactive one, recording its index, or returns null when all are active.
 */
using UnityEngine;

public class ObjectPoolBullet : MonoBehaviour {
	//variables
	private GameObject[] PoolBullets ;
	public int bulletIndexInPool = 0;
	public GameObject bulletToInstantiate ;
	public int poolSize ;

	// Use this for initialization	
	void  Start () {
		PoolBullets = new GameObject[poolSize];
		for (int i= 0; i < poolSize; i++) {
			PoolBullets [i] = GameObject.Instantiate (bulletToInstantiate);
			PoolBullets [i].transform.parent = gameObject.transform;
			PoolBullets [i].SetActive (false);
		}
		
	}
	//Bullet in Pool
	public GameObject PooledBulletMt(Vector3 position_){
		
		// Scans from slot 0, so low slots are reused first; a bullet becomes free again once
		// deactivated.
		for (int i = 0; i < poolSize; i++) {
			if (!PoolBullets [i].activeInHierarchy) {
				PoolBullets [i].SetActive (true);
				bulletIndexInPool = i ;
				GameObject pooedBullet = PoolBullets [i];
				return pooedBullet ;
			}
		}
		return null;
	}

}
