/*
 * Tracks the object named Player along x. Every spawnRate seconds it creates an enemy spawnAhead
 * units ahead at a random height between minHeight and maxHeight, turned 180 degrees about y.
 */
using UnityEngine;

public class EnemySpawner : MonoBehaviour {
	public GameObject enemy;
	public float spawnRate = 6;
	public float maxHeight = 12;
	public float minHeight;
	public float spawnAhead = 16;
	
	float counter;
	
	GameObject player;
	
	// Use this for initialization
	void Start () {
		player = GameObject.Find("Player");
	}
	
	// Update is called once per frame
	void Update () {
		var current = transform.position;
		current.x = player.transform.position.x;
		transform.position = current;
		
		counter += Time.deltaTime;

		if (counter > spawnRate){
		Instantiate (enemy, new Vector3(transform.position.x+spawnAhead, Random.Range(minHeight,maxHeight), 0), Quaternion.Euler(0, 180, 0));
		counter = 0;
		}
	}
}
