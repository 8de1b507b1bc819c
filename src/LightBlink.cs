using UnityEngine;

/// <summary>
/// Spawns a copy of enemy every SpawnRate seconds at a random x.
/// </summary>
public class LightBlink : MonoBehaviour {
	public GameObject enemy;
	float randX;
	Vector2 WhereToSpawn;
	float NextSpawn;
	public float SpawnRate = 2f;
	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		// NextSpawn starts at 0, so the first spawn happens on the first frame.
		if(Time.time>NextSpawn)
		{
			NextSpawn = Time.time + SpawnRate;
			// x is between -1.4 and 1.4; y matches this object's height.
			randX = Random.Range (-1.4f, 1.4f);
			WhereToSpawn = new Vector2 (randX,transform.position.y);
			Instantiate(enemy,WhereToSpawn,Quaternion.identity);
		}
	}
}
