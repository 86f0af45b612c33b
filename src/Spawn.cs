/*
 * On start, fills every position spot with a random prefab: several distinct indices become gems,
 * picked from the first difficultyCounter gem prefabs, and all other spots get dirt.
 */
using UnityEngine;
using System.Collections;

public class Spawn : MonoBehaviour {

	public Transform[] positionSpots;
	public Transform[] dirt;
	public Transform[] gems;

	public int spawnCounter;
	public int difficultyCounter;

	void Start()
	{
		SpawnGrid();
	}

	void Update()
	{

	}

	ArrayList randomPositionValues;
	int tempI;

	public void SpawnGrid()
	{
		randomPositionValues = new ArrayList();
		// Integer Random.Range excludes the max, so this gives 3 to 6 gems.
		spawnCounter = Random.Range(3,7);
		for(int i =0; i<spawnCounter;i++)
		{
			// Only indices 0 to 8 are drawn, so any spot past the ninth always gets dirt.
			tempI = Random.Range(0,9);
			while(randomPositionValues.Contains(tempI))
			{
				tempI = Random.Range(0,9);
			}
			randomPositionValues.Add(tempI);
		}

		for(int i =0; i<positionSpots.Length;i++)
		{
			if(randomPositionValues.Contains(i))
			{
				Instantiate(gems[Random.Range(0,difficultyCounter)], positionSpots[i].position, positionSpots[i].rotation);
			}
			else
			{
				Instantiate(dirt[Random.Range(0,dirt.Length)], positionSpots[i].position, positionSpots[i].rotation);
			}
		}
	}

	void FixedUpdate()
	{
	}
}
