using UnityEngine;

/// <summary>
/// Randomises the contestant list before the result scripts read it.
/// </summary>
public class girlRandom : MonoBehaviour {

    public GameObject[] girls;
	public static GameObject[] candidate;

	public static int girl1Index;
	public static int girl2Index;

	void Awake () {

		// The shuffle works in place on girls, so candidate is the same array.
		candidate = shuffleArray (girls);

	    // Picks from 1 to 4, never index 0, and the loop keeps the two distinct, so at least five
	    // girls are needed.
	    girl1Index = Random.Range (1,5);
		do{
			girl2Index = Random.Range (1,5);
		}
		while (girl1Index == girl2Index);

	}

	public GameObject[] shuffleArray(GameObject[] newArray){

		// Starts at 1: index 0 is the player's girl and stays there.
		for (int i = 1; i < newArray.Length; i++) {
			GameObject temp = newArray[i];
			// Range(i, Length) lets an element stay put, so every order of the rest is equally likely.
			int random = Random.Range(i,newArray.Length);
			newArray[i] = newArray[random];
			newArray[random] = temp;
		}

		return newArray;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
