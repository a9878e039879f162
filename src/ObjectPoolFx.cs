/*
 * Keeps poolSize inactive effect copies as children, made in Start. ActivePoolObj activates and
 * moves the first free one, doing nothing when none is free; ActivePoolBulletObj returns it or
 * null.
 */
using UnityEngine;

public class ObjectPoolFx : MonoBehaviour {
	public GameObject[] objs_ ;
	public GameObject objectToInstantiate ;
	public int poolSize ;
	// Use this for initialization

	void  Start () {
		// Replaces any array assigned in the Inspector.
		objs_ = new GameObject[poolSize];
		for (int i= 0; i < poolSize; i++) {
			objs_ [i] = GameObject.Instantiate (objectToInstantiate);
			objs_ [i].transform.parent = gameObject.transform;
			objs_ [i].SetActive (false);
		}
		
	}
	//Bullet in Pool
	public void ActivePoolObj(Vector3 position_){
		for (int i = 0; i < poolSize; i++) {
			if (!objs_ [i].activeInHierarchy) {
				
				objs_ [i].SetActive (true);
				objs_ [i].transform.position = position_;
			    return;
			}
		}

	}
	//Bullet in Pool
	public GameObject ActivePoolBulletObj(){
		for (int i = 0; i < poolSize; i++) {
			if (!objs_ [i].activeInHierarchy) {
				
				objs_ [i].SetActive (true);
				return objs_[i];
			}
		}
		return null;
	}
}
