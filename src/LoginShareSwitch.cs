/*
 * Every 1.5 seconds, shows the login sprite on the button while FB reports no login, and the share
 * sprite otherwise.
 */
using UnityEngine;

public class LoginShareSwitch : MonoBehaviour {
	
	public Transform loginShareButton;
	public Sprite login;
	public Sprite share;
	
	float counter = 0;
	
	// Use this for initialization
	void Start () {
			
	}
	
	// Update is called once per frame
	void Update () {
		
		
		counter += Time.deltaTime;
		if(counter>1.5f)
		{
			if(!FB.IsLoggedIn)
			{
				loginShareButton.GetComponent<SpriteRenderer>().sprite = login;
			}
			else
			{
				loginShareButton.GetComponent<SpriteRenderer>().sprite = share;
			}
			
			// Resetting to zero drops any overshoot, so checks run slightly later than 1.5
			// seconds.
			counter = 0f;
		}
	}
}
