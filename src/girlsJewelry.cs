/*
 * Attaches the chosen accessory to the girl when this object is enabled. It takes one
 * mainItem-tagged object, which must exist because its name is logged at once. For each accessory
 * flag set on AppController, it moves that object under the matching anchor and gives the anchor
 * its configured position and scale. The flags are checked in a fixed order and each one reparents
 * the same object, so if several are set, the last match, up to earrings, keeps it. Earrings also
 * clone the item for the second ear.
 */
using UnityEngine;

public class girlsJewelry : MonoBehaviour {
    public GameObject mobile;
    public GameObject neckalce;
    public GameObject crown;
    public GameObject braslates;
    public GameObject hairPin;
    public GameObject ear1;
    public GameObject ear2;

    GameObject[] mainItems;
    GameObject mainObj;
    GameObject secondEarring;

    /// <summary>
    /// Local scales and positions for each accessory, given to its anchor before the item is
    /// snapped to the anchor's origin.
    /// </summary>
    public Vector3 necklaceScale;
    public Vector3 mobileScale;
    public Vector3 crowScale;
    public Vector3 brelateSacle;
    public Vector3 hairPinScale;
    public Vector3 ear1Scale;
    public Vector3 ear2Scale;

    public Vector3 necklacePos;
    public Vector3 mobilePos;
    public Vector3 crowPos;
    public Vector3 brelatePos;
    public Vector3 hairPinPos;
    public Vector3 ear1pos;
    public Vector3 ear2pos;

    private void OnEnable()
    {
        mainObj = GameObject.FindGameObjectWithTag("mainItem");
        Debug.Log(mainObj.name);
        if (AppController.isMobile)
        {
            // Assigning the parent keeps the world pose, so the local scale and position are reset
            // afterwards to sit the item at the anchor's origin; the mobile branch leaves the
            // sorting layer unchanged.
            mainObj.transform.parent = mobile.transform;
            mobile.SetActive(true);
            mobile.transform.localPosition = mobilePos;
            mobile.transform.localScale = mobileScale;
            mainObj.transform.localScale = new Vector3(1, 1, 1);
            mainObj.transform.localPosition = new Vector3(0,0,0);
        }
        if (AppController.iscrown)
        {
            // Unlike the other branches, the crown branch does not reset the item's local scale or
            // position, so it keeps its world pose under the crown anchor.
            mainObj.transform.parent = crown.transform;
            crown.SetActive(true);
            crown.transform.localPosition = crowPos;
            crown.transform.localScale = crowScale;
            // Sorting layer ID 4 is given to the item's first child here and in the branches
            // below.
            mainObj.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sortingLayerID = 4;
        }
        if (AppController.isneklace)
        {
            mainObj.transform.parent = neckalce.transform;
            neckalce.SetActive(true);
            neckalce.transform.localPosition = necklacePos;
            neckalce.transform.localScale = necklaceScale;
            mainObj.transform.localScale = new Vector3(1, 1, 1);
            mainObj.transform.localPosition = new Vector3(0, 0, 0);
            mainObj.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sortingLayerID = 4;
            
            
        }
        if (AppController.isbraslate)
        {
            // Every other mainItem is destroyed; the one in use goes on the wrist.
            mainItems = GameObject.FindGameObjectsWithTag("mainItem");

            for(int i = 0; i<mainItems.Length;i++)
            {
                if (mainItems[i] != mainObj)
                Destroy(mainItems[i]);
            }
            mainObj.transform.parent = braslates.transform;
            braslates.SetActive(true);
            braslates.transform.localPosition = brelatePos;
            braslates.transform.localScale = brelateSacle;
            mainObj.transform.localScale = new Vector3(1, 1, 1);
            mainObj.transform.localPosition = new Vector3(0, 0, 0);
            mainObj.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sortingLayerID = 4;

        }
        if (AppController.isHairPin)
        {
            mainObj.transform.parent = hairPin.transform;
            hairPin.SetActive(true);
            hairPin.transform.localPosition = hairPinPos;
            hairPin.transform.localScale = hairPinScale;
            mainObj.transform.localScale = new Vector3(1, 1, 1);
            mainObj.transform.localPosition = new Vector3(0, 0, 0);
            mainObj.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sortingLayerID = 4;
        }
        if (AppController.isEaring)
        {
            mainObj.transform.parent = ear1.transform;
            ear1.SetActive(true);
            ear1.transform.localPosition = ear1pos;
            ear1.transform.localScale = ear1Scale;
            mainObj.transform.localScale = new Vector3(1, 1, 1);
            mainObj.transform.localPosition = new Vector3(0, 0, 0);
            mainObj.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sortingLayerID = 4;

            // The clone is made at the world origin and then moved under ear2 with its own local
            // reset, so both earrings show the same item.
            secondEarring = Instantiate(mainObj, new Vector3(0, 0, 0), mainObj.transform.localRotation);
            secondEarring.transform.parent = ear2.transform;
            ear2.SetActive(true);
            ear2.transform.localPosition = ear2pos;
            ear2.transform.localScale = ear2Scale;
            secondEarring.transform.localScale = new Vector3(1, 1, 1);
            secondEarring.transform.localPosition = new Vector3(0, 0, 0);
            secondEarring.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sortingLayerID = 4;
        }
}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
