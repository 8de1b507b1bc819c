/*
 * Runs four rounds over pairs from girlRandom.candidate. The first pair appears on its own after a
 * short delay. Each later round places a new pair at the entry positions, slides it in and marks
 * one like icon. After the fourth click, the last pair slides back out over about a second, then
 * nextObj takes over.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the pairwise vote: each click on this object or on rightbtn advances count, and the
/// matching pair of candidate entries is brought on.
/// </summary>
public class showGirl : MonoBehaviour
{
	/// <summary>
	/// Round counter: 0 before any click, 1 to 3 for later pairs, and 4 ends voting. It is reset to
	/// 0 at handover.
	/// </summary>
	public static int count = 0;

	public GameObject girl1;
	public GameObject girl2;
	public GameObject nextObj;
	public GameObject myObj;
	public GameObject rightbtn;
	/// <summary>
	/// Round N gives likeN the like1sp sprite, so the icons tally rounds. like1's AudioSource is
	/// the shared sound for every round.
	/// </summary>
	public GameObject like1,like2,like3,like4;
	public Sprite like1sp;

	/// <summary>
	/// A pair rests at positionLeft and positionRight. The Start positions are where later pairs
	/// enter from and where the last pair exits to.
	/// </summary>
	public Vector3 positionRight;
	public Vector3 positionLeft;
	public Vector3 positionRightStart;
	public Vector3 positionLeftStart;

	private bool votingDone = false;
	private bool contestOver = false;
	private int index;

	private bool isclicked;
	private float animTime;
    private float girlsShowTime;

	private bool collidersOff;
	private float timer;

	private bool reachDestination;

	void Start ()
	{
		isclicked = false;
		reachDestination =false;
	
	}

	void Update ()
	{
        // Both colliders come back two seconds after a click, measured with Time.deltaTime, which
        // blocks further clicks while a pair slides in.
        if(collidersOff)
        {
            timer += Time.deltaTime;
            if(timer>2)
            {
                gameObject.GetComponent<Collider2D>().enabled = true;
                rightbtn.GetComponent<Collider2D>().enabled = true;
                timer = 0;
                collidersOff = false;
            }
        }
        // Intro delay at 0.02 per frame: after about 50 frames, isclicked triggers the round 0
        // setup. girlsShowTime is not reset here, so this runs once.
        if (girlsShowTime < 1f && count == 0)
        {
            girlsShowTime += 0.02f;
            if (girlsShowTime > 1f)
            {
                isclicked = true;
            }
        }
		// After round 4, animTime grows by Time.deltaTime, so the exit takes about one second of
		// real time.
		if (votingDone == true)
		{
			animTime += Time.deltaTime;
			if (animTime > 0f) {
				contestOver = true;
			}
		}
		if (contestOver == true) 
        {
            
            if (animTime > 1f)
            {
                count = 0;
                if (AppController.isMusic)
                {
                    like1.GetComponent<AudioSource>().Play();
                }
                nextObj.SetActive(true);
                myObj.SetActive(false);

			}
				
			// Mathf.Lerp clamps t to 0..1, so the pair stops at the start positions once animTime
			// passes 1. The z coordinate comes from this object.
			girl1.transform.position = new Vector3 (Mathf.Lerp (positionLeft.x, positionLeftStart.x, animTime), Mathf.Lerp (positionLeft.y,positionLeftStart.y , animTime), transform.position.z);
			girl2.transform.position =  new Vector3 (Mathf.Lerp (positionRight.x, positionRightStart.x, animTime), Mathf.Lerp (positionRight.y,positionRightStart.y , animTime), transform.position.z);
		}

		// Rounds 1 to 3 slide the pair from entry to rest at 0.02 per frame, in about 50 frames.
		// For example, animTime 0.5 puts girl1 halfway between positionLeftStart and positionLeft.
		// The three branches are identical except for count.
		if (reachDestination == false && count==1)
		{
			animTime += 0.02f;
			if (animTime > 1f) {
				reachDestination =true;

			}
			
			girl1.transform.position = new Vector3 (Mathf.Lerp (positionLeftStart.x, positionLeft.x, animTime), Mathf.Lerp (positionLeftStart.y,positionLeft.y , animTime), transform.position.z);
			girl2.transform.position =  new Vector3 (Mathf.Lerp (positionRightStart.x, positionRight.x, animTime), Mathf.Lerp (positionRightStart.y,positionRight.y , animTime), transform.position.z);
        } 
		else if (reachDestination == false && count == 2)
		{
			animTime =animTime+  0.02f;
			if (animTime > 1f) {
				reachDestination =true;
			}

			girl1.transform.position = new Vector3 (Mathf.Lerp (positionLeftStart.x, positionLeft.x, animTime), Mathf.Lerp (positionLeftStart.y,positionLeft.y , animTime), transform.position.z);
			girl2.transform.position =  new Vector3 (Mathf.Lerp (positionRightStart.x, positionRight.x, animTime), Mathf.Lerp (positionRightStart.y,positionRight.y , animTime), transform.position.z);
        }
		else if (reachDestination == false && count == 3)
		{
			animTime =animTime+  0.02f;
			if (animTime > 1f) {
				reachDestination =true;
			}

			girl1.transform.position = new Vector3 (Mathf.Lerp (positionLeftStart.x, positionLeft.x, animTime), Mathf.Lerp (positionLeftStart.y,positionLeft.y , animTime), transform.position.z);
			girl2.transform.position =  new Vector3 (Mathf.Lerp (positionRightStart.x, positionRight.x, animTime), Mathf.Lerp (positionRightStart.y,positionRight.y , animTime), transform.position.z);
        }

		// isclicked is cleared at the end of this block, so each round's setup runs once per
		// trigger.
		if (isclicked == true) 
        {
			// Round 0 places the first pair directly at rest, because no slide branch handles
			// count 0.
			if (count == 0)
            {
                girl1 = girlRandom.candidate[1];
                girl2 =girlRandom.candidate[3];
                girl1.transform.position = positionLeft;
			    girl2.transform.position = positionRight;
				girl1.SetActive (true);
				girl2.SetActive (true);
			}
			if (count == 1)
            {
                girl1 = girlRandom.candidate[4];
                girl2 = girlRandom.candidate[2];
                girl1.transform.position = positionLeftStart;
                girl2.transform.position = positionRightStart;

                girl1.SetActive(true);
                girl2.SetActive(true);
                if (AppController.isMusic)
                {
                    like1.GetComponent<AudioSource>().Play();
                }
                 like1.GetComponent<SpriteRenderer>().sprite = like1sp;
			}
			if (count == 2) 
            {
                girl1 = girlRandom.candidate[4];
                girl2 = girlRandom.candidate[1];
                girl1.transform.position=positionLeftStart;
				girl2.transform.position = positionRightStart;
				girl2.SetActive (true);
                girl1.SetActive(true);
                if (AppController.isMusic)
                {
                    like1.GetComponent<AudioSource>().Play();
                }
                like2.GetComponent<SpriteRenderer>().sprite = like1sp;
			}
			if (count == 3) 
            {
                girl1 = girlRandom.candidate[2];
                girl2 = girlRandom.candidate[1];
                girl1.transform.position=positionLeftStart;
				girl2.transform.position = positionRightStart;
				girl2.SetActive (true);
				girl1.SetActive (true);

                if (AppController.isMusic)
                {
                    like1.GetComponent<AudioSource>().Play();
                }
                like3.GetComponent<SpriteRenderer>().sprite = like1sp;
            }
            // Round 4 brings no new pair. The last pair stays visible and votingDone starts the
            // exit.
            if (count == 4)
            {
                votingDone = true;
                if (AppController.isMusic)
                {
                    like1.GetComponent<AudioSource>().Play();
                }
                like4.GetComponent<SpriteRenderer>().sprite = like1sp;
            }
            isclicked = false;
			
		}

        // count advances before setup, so the next frame's setup block reads the new round. The
        // old pair is hidden only when another pair will replace it.
        if (Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
            count++;
            gameObject.GetComponent<Collider2D>().enabled = false;
            rightbtn.GetComponent<Collider2D>().enabled = false;
            if (count<4)
            {
                girl1.SetActive(false);
                girl2.SetActive(false);
            }
			animTime=0;
            isclicked = true;
            reachDestination = false;
            collidersOff = true;
        }
        // Acts like a click on this object, but also plays this object's AudioSource.
        if (Utility.isClicked_2D(rightbtn.GetComponent<Collider2D>()))
        {
            this.gameObject.GetComponent<AudioSource>().Play();
            gameObject.GetComponent<Collider2D>().enabled = false;
            rightbtn.GetComponent<Collider2D>().enabled = false;
            count++;
            if (count < 4)
            {
                girl1.SetActive(false);
                girl2.SetActive(false);
            }
           animTime = 0;
            isclicked = true;
            reachDestination = false;
            collidersOff = true;
        }
    }
}
