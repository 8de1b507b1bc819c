/*
 * Dresses the girl that girlRandom placed at candidate slot 0, using choices held in static
 * AppController fields; Start and OnEnable both compare names with that slot, so any other girl
 * with this script is left alone. Start applies changes by child index for each scene: clothes and
 * glasses, make-up on the head, or lips and eye shadow. OnEnable, which Unity runs before Start,
 * moves the mainItem-tagged object onto the neklace anchor when a necklace is chosen.
 */
using UnityEngine;
using UnityEngine.UI;

public class GirlsChangeOver : MonoBehaviour {

    public GameObject neklace;
    GameObject head;

    GameObject mainObj;

    public Vector3 neklaceScale;
    public Vector3 neklacePos;


    void Start() {

        if (girlRandom.candidate[0].name == gameObject.name) {
			if (AppController.briririoScene) {

				// A skirt without tights hides child 4; if tights are chosen, the tights block
				// below turns it back on.
				if (AppController.isSkirt && AppController.isTights == false)
					gameObject.transform.GetChild (4).gameObject.GetComponent<SpriteRenderer> ().enabled = false;

				if (AppController.isShoes)
					gameObject.transform.GetChild (1).gameObject.GetComponent<SpriteRenderer> ().sprite = AppController.shoes;

				// These blocks run in order and later ones win: with both a complete dress and a
				// skirt, the skirt block hides child 2 again, and a shirt re-enables children 3
				// and 5, which the complete dress turned off.
				if (AppController.isCompleteDress) {
					gameObject.transform.GetChild (2).gameObject.GetComponent<SpriteRenderer> ().enabled = true;
					gameObject.transform.GetChild (5).gameObject.GetComponent<SpriteRenderer> ().enabled = false;
					gameObject.transform.GetChild (2).gameObject.GetComponent<SpriteRenderer> ().sprite = AppController.completeDress;
					gameObject.transform.GetChild (3).gameObject.GetComponent<SpriteRenderer> ().enabled = false;
				}

				if (AppController.isSkirt) {
					gameObject.transform.GetChild (2).gameObject.GetComponent<SpriteRenderer> ().enabled = false;
					gameObject.transform.GetChild (3).gameObject.GetComponent<SpriteRenderer> ().sprite = AppController.skirts;
				}

				if (AppController.isTights) {
					gameObject.transform.GetChild (4).gameObject.GetComponent<SpriteRenderer> ().enabled = true;
					gameObject.transform.GetChild (4).gameObject.GetComponent<SpriteRenderer> ().sprite = AppController.tights;
				}

				if (AppController.isShirt) {
					gameObject.transform.GetChild (2).gameObject.GetComponent<SpriteRenderer> ().enabled = false;
					gameObject.transform.GetChild (5).gameObject.GetComponent<SpriteRenderer> ().enabled = true;
					gameObject.transform.GetChild (3).gameObject.GetComponent<SpriteRenderer> ().enabled = true;
					gameObject.transform.GetChild (5).gameObject.GetComponent<SpriteRenderer> ().sprite = AppController.shirt;
				}

				if (AppController.isGlasses) {
					gameObject.transform.GetChild (6).gameObject.GetComponent<SpriteRenderer> ().enabled = true;
					gameObject.transform.GetChild (6).gameObject.GetComponent<SpriteRenderer> ().sprite = AppController.glasses;
				} else if (AppController.isGlasses == false)
					gameObject.transform.GetChild (6).gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			}
			if (AppController.RjScene) {
				head = gameObject.transform.GetChild (0).gameObject;
				// Only the first childCount-4 children of the head take make-up; for a head with
				// 11 children that is indexes 0 to 6, and a null entry keeps the current sprite.
				for (int i = 0; i < head.transform.childCount - 4; i++) {
					if (AppController.RJMakeUpSprites [i] != null) {
						head.transform.GetChild (i).GetComponent<SpriteRenderer> ().sprite = AppController.RJMakeUpSprites [i];
					}
				}

				// Child 10 reuses entry 7 of the make-up array, so the head needs at least 11
				// children and the array at least 8 entries.
				head.transform.GetChild (10).GetComponent<SpriteRenderer> ().sprite = AppController.RJMakeUpSprites [7];
			}
            // head here is set either by the Rj branch above or by OnEnable, which runs first and
            // assigns it under this same name and necklace check.
            if (AppController.isneklace)
            {

                head.transform.GetChild(6).gameObject.SetActive(false);
                neklace.SetActive(true);

            }
			if (AppController.dalvobexScene) {

				gameObject.transform.GetChild(9).GetComponent<SpriteRenderer>().sprite = doneBtn.lipsTexture;
				gameObject.transform.GetChild(9).gameObject.transform.localPosition = new Vector3(-0.04f,3.85f,0f);
				gameObject.transform.GetChild(9).gameObject.transform.localScale = new Vector3(0.1f,0.1f,0f);



				gameObject.transform.GetChild(10).GetComponent<SpriteRenderer>().sprite = doneBtn.eyeShadowtexture;
				gameObject.transform.GetChild(10).gameObject.transform.localPosition = new Vector3(-0.455f,4.414f,0f);
				gameObject.transform.GetChild(10).gameObject.transform.localScale = new Vector3(0.1f,0.1f,0f);
				gameObject.transform.GetChild(10).gameObject.transform.localEulerAngles = new Vector3(0f,0f,32.09f);

				// The negative x scale mirrors this second eye-shadow sprite relative to child 10.
				gameObject.transform.GetChild(11).GetComponent<SpriteRenderer>().sprite = doneBtn.eyeShadowtexture;
				gameObject.transform.GetChild(11).gameObject.transform.localPosition = new Vector3(0.32f,4.386f,0f);
				gameObject.transform.GetChild(11).gameObject.transform.localScale = new Vector3(-0.1f,0.1f,0f);
				gameObject.transform.GetChild(11).gameObject.transform.localEulerAngles = new Vector3(0f,0f,330f);

			}
        }
    }

    private void Update()
    {
       

    }

    private void OnEnable ()
    {
        if (girlRandom.candidate[0].name == gameObject.name && AppController.isneklace) 
        {
            mainObj = GameObject.FindGameObjectWithTag("mainItem");
            if (AppController.isneklace)
            {
                head = gameObject.transform.GetChild(0).gameObject;
                head.transform.GetChild(6).gameObject.SetActive(false);
                mainObj.transform.parent = neklace.transform;
                
                neklace.SetActive(true);
                neklace.transform.localPosition = neklacePos;
                neklace.transform.localScale = neklaceScale;
                // Setting the parent keeps the item's world pose, so its local scale and position
                // are reset to sit it at the anchor's origin, and its first child's sorting layer
                // ID is then set to 4.
                mainObj.transform.localScale = new Vector3(1, 1, 1);
                mainObj.transform.localPosition = new Vector3(0,0,0);
                mainObj.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sortingLayerID = 4;
            }
        }
    }
}
