/*
 * Each time it is enabled, picks a random fruit index 0, 1 or 2 into
 * MilkShakeTaskController.selectedFruit and activates that fruit. It then gives the jug fruit,
 * both jug shakes and the glass shake the sprites at that same index, so every stage of the shake
 * matches the chosen fruit. Each array needs at least three entries.
 */
using UnityEngine;

public class FruitSelection : MonoBehaviour {

	public GameObject[] fruits;
	public GameObject jugFruit;
	public GameObject jugShake;
	public GameObject jugShake2;
	public GameObject glassShake;

	public Sprite[] fruitSp;
	public Sprite[] jugShakeSp;
	public Sprite[] glassShakeSp;

	void OnEnable () {

		MilkShakeTaskController.selectedFruit = Random.Range (0, 3);
		
		fruits [MilkShakeTaskController.selectedFruit].SetActive (true);
		jugFruit.GetComponent<SpriteRenderer> ().sprite = fruitSp [MilkShakeTaskController.selectedFruit];
		jugShake.GetComponent<SpriteRenderer> ().sprite = jugShakeSp [MilkShakeTaskController.selectedFruit];
		jugShake2.GetComponent<SpriteRenderer> ().sprite = jugShakeSp [MilkShakeTaskController.selectedFruit];
		glassShake.GetComponent<SpriteRenderer> ().sprite = glassShakeSp [MilkShakeTaskController.selectedFruit];
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
}
