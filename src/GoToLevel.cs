/*
 * A click on this object plays a sound, shows particles, turns off every level collider and starts
 * moving the main camera toward CamPosition while its orthographic size moves toward camsize. Once
 * the camera sits on CamPosition, a scene loads: the fixed level, or the random index picked in
 * Start when level7 is set. LerpFunc runs each frame while lerpStart is true and clears that flag
 * itself when done.
 */
using UnityEngine;

public class GoToLevel : MonoBehaviour {
	public Vector3 CamPosition;
	private float lerptime=0;
	private bool lerpStart=false;
	public float camsize;
	public GameObject particles;
	public GameObject[] levels;
	public int level;
	public GameObject stars;
	public GameObject animparticles;
	public bool level7;
	private int randomLevel;
	
	void Start () {
		// The integer Range excludes the maximum, so randomLevel is a scene index from 3 to 9.
		randomLevel= Random.Range(3,10);
	}
	// Update is called once per frame
	void Update () {
		if(lerpStart){
			LerpFunc();
		}
		if(!level7){
		if(Utility.isClicked_2D(GetComponent<Collider2D>()))
		{
			GetComponent<AudioSource>().Play();
			particles.SetActive(true);
			lerpStart=true;
			// Turned off so the camera Animator does not drive the transform that LerpFunc is
			// moving.
			Camera.main.GetComponent<Animator>().enabled=false;
			for(int i=0;i<levels.Length;i++)
			{
				// Disabling every level collider keeps a second level from being picked during the
				// move.
				levels[i].GetComponent<Collider2D>().enabled=false;
			}
			stars.SetActive(false);
			animparticles.SetActive(false);
		}
		// LerpFunc always writes z as -10, so this match needs CamPosition.z to be -10.
		if(Camera.main.transform.position == CamPosition){
			lerpStart=false;
			AppController.showGameLoopEnd = true;
			particles.SetActive(false);
			Application.LoadLevel(level);
		}
	}
		else{
			// The level7 branch loads randomLevel and leaves showGameLoopEnd untouched.
			if(Utility.isClicked_2D(GetComponent<Collider2D>()))
			{
				GetComponent<AudioSource>().Play();
				particles.SetActive(true);
				lerpStart=true;
				Camera.main.GetComponent<Animator>().enabled=false;
				for(int i=0;i<levels.Length;i++)
				{
					levels[i].GetComponent<Collider2D>().enabled=false;
				}
				stars.SetActive(false);
				animparticles.SetActive(false);
			}
			if(Camera.main.transform.position == CamPosition){
				lerpStart=false;
				particles.SetActive(false);
				Application.LoadLevel(randomLevel);
			}
		}
	
	}
	void LerpFunc() {
		
			// Steps of 0.01 reach 1 after about 100 frames; Mathf.Lerp clamps t to 1, so an
			// overshoot such as 1.00999 still lands exactly on CamPosition and camsize.
			if(lerptime<1.01F )
			{
				lerptime+=0.01F;
			}
			if(lerptime>=1F )
			{
				lerpStart=false;
			}
		
		
		// Starts from the fixed point (0, -0.09) and size 6.4, not from the camera's current
		// values.
		Camera.main.transform.position = new Vector3(Mathf.Lerp(0,CamPosition.x,lerptime),Mathf.Lerp(-0.09F,CamPosition.y,lerptime),-10);
		Camera.main.orthographicSize= Mathf.Lerp(6.4F,camsize,lerptime);
	}
}
