/*
 * Plays the lose, gem or dirt clip once at this object's position; the music start and stop calls
 * do nothing.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {
	
	public AudioClip loseSound;
	public AudioClip dirtSound;
	public AudioClip gemSound;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void StopMusic()
	{
	}
	
	public void StartMusic()
	{
	}
	
	public void LoseSound()
	{
		// Each call makes its own temporary source, so sounds can overlap.
		AudioSource.PlayClipAtPoint(loseSound, transform.position);
	}
	
	public void GemSound()
	{
		AudioSource.PlayClipAtPoint(gemSound, transform.position);
	}
	
	public void DirtSound()
	{
		AudioSource.PlayClipAtPoint(dirtSound, transform.position);
	}
}
