using UnityEngine;
using System.Collections.Generic;
public class btnResultClick : MonoBehaviour {
	public static int RateCount;
	public List<GameObject> LeftSide;
	public List<GameObject> RightSide;
	public GameObject[] BotomRate;
	public Sprite blueTumb;
	public static int[] Indexes;
	public static bool isClickAllow;
	// Use this for initialization
	void Awake () {


		for(int i=0;i<RightSide.Count;i++){
		}
		isClickAllow = true;
		// One slot per side entry, each reset to its own position, so entry 1 maps to child 1.
		Indexes = new int[RightSide.Count];
		for(int i=0;i<Indexes.Length;i++){
			Indexes[i] = i;
		}
		// Rating begins at step 1, so entry 1 of each side is shown first.
		RateCount = 1;

		RightSide[Indexes[RateCount]].SetActive(true);
		LeftSide[Indexes[RateCount]].SetActive(true);
	}
	/// <summary>
	/// In-place shuffle: each slot swaps with a random slot at or after it. Random.Range with ints
	/// excludes the maximum. The same array is returned.
	/// </summary>
	public int[] shuffleArray (int[] newArray){
		for (int i = 0; i < newArray.Length; i++) {
			int tmp = newArray[i];
			int r = Random.Range(i, newArray.Length);
			newArray[i] = newArray[r];
			newArray[r] = tmp;
		}
		return newArray;
	}
	
	// Update is called once per frame
	void Update () {
		if(isClickAllow && Utility.isClicked_2D(GetComponent<Collider2D>())){
			BotomRate[RateCount].GetComponent<SpriteRenderer>().sprite = blueTumb;
			// One click per showing: isClickAllow, set in Awake, is cleared below, so RateCount
			// stays within BotomRate, Indexes and both sides.
			RateCount++;
			RightSide[Indexes[RateCount]].SetActive(true);
			LeftSide[Indexes[RateCount]].SetActive(true);
			isClickAllow = false;
		}

	}
}
