/*
 * When this object is destroyed, spawns a copy of each fragment prefab at a random offset, throws
 * it with random force, and removes it half a second later.
 */
using UnityEngine;

public class Shatter : MonoBehaviour {
	
	public Transform[] shatterFragments;
	Vector3 offset;
	GameObject temp;
	
	// Use this for initialization
	void Start () {
		offset = new Vector3(Random.Range(-1f,1f),Random.Range(-1f,1f),0);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnDestroy()
	{
		foreach(Transform fragment in shatterFragments)
		{
			offset = new Vector3(Random.Range(-1f,1f),Random.Range(-1f,1f),0);
			temp = Instantiate(fragment.gameObject,transform.position+offset, transform.rotation) as GameObject;
			// Each fragment prefab needs a Rigidbody2D, and the vertical range leans upward.
			temp.rigidbody2D.AddForce(new Vector2(Random.Range(-200f,200f),Random.Range(-100f,200f)));
			Destroy(temp, 0.5f);
		}
	}
}
