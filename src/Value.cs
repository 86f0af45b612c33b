using UnityEngine;

/// <summary>
/// Holds a float value set on the component.
/// </summary>
public class Value : MonoBehaviour {
	
	public Value(){}
	
	public float value;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
