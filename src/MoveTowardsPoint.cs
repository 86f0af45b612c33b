using UnityEngine;

public class MoveTowardsPoint : MonoBehaviour {
	
	public Vector3 target;
	public float speed;
	Vector3 difference;
	
	// Use this for initialization
	void Start () {
		// Step is fixed at start, so a later target change does not alter the direction.
		difference = target-transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void FixedUpdate()
	{
		transform.Translate(difference/speed);
		// Destroyed only once past the target on both x and y.
		if((transform.position.x-target.x)*difference.x>0)
		{
			if((transform.position.y-target.y)*difference.y>0)
			{
				Destroy(gameObject);
			}
		}
	}
}
