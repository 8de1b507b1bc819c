/*
 * Shows the final ranking of three girls: the player's girl from candidate slot 0 and two others
 * picked by girlRandom. Start picks the player's slot at random. Every frame, Update then scales
 * all three to 0.7, places them, turns on the stars, details, taaj and home button that belong to
 * the player's slot, and saves 3 under the "levels" key in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class finalgirlsResult : MonoBehaviour {
	// these are my filter result game objects
	public GameObject g1;
	public GameObject g2;
	public GameObject g3;

	public Vector3 []positionArr = new Vector3[3];

	public static int pos1Index;

	// these s1,s2,s3 are my star objects
	public GameObject s1;
	public GameObject s2;
	public GameObject s3;

	// these d1,d2,d3 are my star details
	public GameObject d1;
	public GameObject d2;
	public GameObject d3;

	public GameObject taaj;

	private float sceneEndingtime;

    private bool sceneEnded;

	public  Vector3 pos1;
	public 	Vector3 pos2;
	public 	Vector3 pos3;

    public GameObject particleSystem;

    public GameObject homeButton;

    public static bool isClearLevel;

    // Use this for initialization
    void Start () {
		// Random.Range with int bounds excludes the upper one, so this is 0, 1 or 2, one of the
		// three positionArr slots.
		pos1Index = Random.Range (0, 3);


        isClearLevel = false;

	}

	// Update is called once per frame
	void Update () {
		// Repeated every frame because girlRandom fills candidate in its Awake; index 0 is always
		// the player's girl.
		g1 = girlRandom.candidate[0];
		g2 = girlRandom.candidate[girlRandom.girl1Index];
		g3 = girlRandom.candidate[girlRandom.girl2Index];

        girlRandom.candidate [0].transform.localScale = new Vector3(0.7f,0.7f,0);
		girlRandom.candidate [girlRandom.girl1Index].transform.localScale = new Vector3(0.7f,0.7f,0);
		girlRandom.candidate [girlRandom.girl2Index].transform.localScale = new Vector3(0.7f,0.7f,0);

		g1.transform.localPosition = positionArr [pos1Index];

		// The other two take the remaining slots in turn; for example, with pos1Index 1, g1 goes
		// to slot 1, g3 to slot 2 and g2 to slot 0.
		if (pos1Index == 0) {
			g3.transform.localPosition = positionArr [1];
			g2.transform.localPosition = positionArr [2];
		} else if (pos1Index == 1) {
			g3.transform.localPosition = positionArr [2];
			g2.transform.localPosition = positionArr [0];
		}else if (pos1Index == 2) {
			g3.transform.localPosition = positionArr [0];
			g2.transform.localPosition = positionArr [1];
		}
			
		g1.SetActive (true);
		g2.SetActive (true);
		g3.SetActive (true);

		// Unity's Vector3 equality is approximate, so this finds the slot just assigned; slot 0
		// lights all three stars, enables d1's animator and puts taaj at pos3.
		if (g1.transform.localPosition == positionArr [0]) {
			
			s1.SetActive (true);
			s2.SetActive (true);
			s3.SetActive (true);

			d1.SetActive (true);
			d2.SetActive (true);
			d3.SetActive (true);

            PlayerPrefs.SetInt("levels", 3);

            Debug.Log("CompetionScene");
            homeButton.SetActive(true);

            d1.GetComponent<Animator>().enabled = true;
            taaj.transform.localPosition = pos3;
            taaj.SetActive(true);
            if(AppController.isMusic)
                sceneEnded = true;
		} 

		else if (g1.transform.localPosition == positionArr [1]) {

			// For slot 1, only s3 lights, d3 animates and taaj goes to pos1.
			s3.SetActive (true);

			d1.SetActive (true);
			d2.SetActive (true);
			d3.SetActive (true);

            PlayerPrefs.SetInt("levels", 3);

            Debug.Log("CompetionScene");
            homeButton.SetActive(true);
            d3.GetComponent<Animator>().enabled = true;
            taaj.transform.localPosition = pos1;
			taaj.SetActive (true);

            if (AppController.isMusic)
                sceneEnded = true;
		} 
		else if (g1.transform.localPosition == positionArr [2]) {

			// For slot 2, only s2 lights, d2 animates and taaj goes to pos2.
			s2.SetActive (true);

			d1.SetActive (true);
			d3.SetActive (true);
			d2.SetActive (true);

			PlayerPrefs.SetInt("levels",3);

			Debug.Log("CompetionScene");
            homeButton.SetActive(true);

            d2.GetComponent<Animator>().enabled = true;
            taaj.transform.localPosition = pos2;
			taaj.SetActive (true);
            if (AppController.isMusic)
                sceneEnded = true;
		}

        // sceneEnded is set again each frame only when music is on, and it is cleared below, so
        // the counter advances 0.01 per frame while that holds; once past 1, after about 100
        // frames, it jumps to 2 so this block never runs again.
        if(sceneEnded && sceneEndingtime < 1.01f) {

                sceneEndingtime += 0.01f;
                if (sceneEndingtime > 1)
                {
                    sceneEndingtime = 2;
                    homeButton.SetActive(true);
					PlayerPrefs.SetInt("levels",3);

					Debug.Log("CompetionScene");
                }
          
        }
        sceneEnded = false;

    }
}
