/*
 * In Start, takes girlRandom.candidate[0], activates it and fixes its local position and scale for
 * this screen. Each frame it checks the two buttons. The tick plays its sound if music is on and
 * hands over after a 0.01 second Invoke. dbBtn hands over at once and also hides ponyBody. Both
 * paths shrink the winner to 0.8 scale and hide it before switching to nextObj.
 */
using UnityEngine;

/// <summary>
/// Shows candidate[0] as the winner; the tick button and dbBtn both move on to nextObj.
/// </summary>
public class startContest : MonoBehaviour
{
	
	public GameObject g1;
	private GameObject mychild;
	public GameObject tickbtn;
	public GameObject dbBtn;
	public GameObject myObj;
	public GameObject nextObj;
	private bool changesDone;
	public GameObject ponyBody;

	void Awake ()
	{
	
	}

	void Start ()
	{
        
        // Replaces any inspector value for g1, so girlRandom.candidate must already be filled when
        // Start runs.
        g1 = girlRandom.candidate [0];

        g1.SetActive(true);
        g1.transform.localPosition = new Vector3(-0.03f, -0.57f, 0f);
        g1.transform.localScale = new Vector3(1,1,0f);
        changesDone = true;
    }

	void Update ()
	{
		if (Utility.isClicked_2D(tickbtn.GetComponent<Collider2D>()))
		{
			if (AppController.isMusic) {
				tickbtn.GetComponent<AudioSource> ().Play ();
			}
            Invoke("NexttickBtn", 0.01f);
			
        }
        else if (Utility.isClicked_2D(dbBtn.GetComponent<Collider2D>()))
        {
            ponyBody.SetActive(false);
            g1.transform.localScale = new Vector3(0.8f, 0.8f, 0f);
            g1.SetActive(false);
            nextObj.SetActive(true);
            myObj.SetActive(false);
        }
		
	}
    void NexttickBtn()
    {
        g1.transform.localScale = new Vector3(0.8f, 0.8f, 0f);
        g1.SetActive(false);
        nextObj.SetActive(true);
        myObj.SetActive(false);
    }
  
}
