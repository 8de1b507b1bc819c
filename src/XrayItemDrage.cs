/*
 * Drags an x-ray item onto its slot, RefrencceItem, whose renderer is a half-transparent guide
 * shown only while the item is held. When no dialogue is open, a press on the collider picks the
 * item up and it follows the pointer. Overlapping the slot's bounds hides the item, turns the
 * guide opaque, plays particles and adds one to the shared countItemDone. Once three items are
 * placed, CloseDialog is scheduled half a second later to close the dialog.
 */
using UnityEngine;

public class XrayItemDrage : MonoBehaviour
{
    #region public variables
    public GameObject RefrencceItem;
    /// <summary>
    /// Static, so every instance adds to one tally, and each Awake sets it back to 0.
    /// </summary>
    public static int countItemDone;
    public GameObject xrayBtn;
    SpriteRenderer refRenderer;
    public GameObject dialog;
    #endregion

    #region private variables
    private bool detected;
    private Vector2 offset;
    private Vector3 initialPosition;
    private float animTime;
    private Vector3 initialScale;
    private bool isDone;
    private bool goToInitial = true;
    #endregion

    //vector start
    public float x = 1, y = 1;

    // Start is called before the first frame update
    void Awake()
    {
        initialPosition = transform.position;
        initialScale = transform.localScale;
        countItemDone = 0;
        isDone = false;
        // Cached because the guide is shown, hidden and recoloured on every pickup, release and
        // placement.
        refRenderer = RefrencceItem.GetComponent<SpriteRenderer>();
        refRenderer.enabled = false;
        refRenderer.color = new Color(1, 1, 1, 0.5f);
    }

    // Update is called once per frame
    void Update()
    {
        if (!AppController.isDialogue &&   Utility.isClicked_2D(GetComponent<Collider2D>()) && !isDone)
        {
            Utility.SoundPollInitCall();
            animTime = 0;
            transform.localScale = new Vector3(x, y, 1f);
            offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
            detected = true;
            goToInitial = true;
            refRenderer.enabled = true;
            if (AppController.isSound)
                GetComponent<AudioSource>().Play();
        }
        if (detected)
        {
            transform.position = new Vector3((Utility.getPositionVector2().x) + offset.x, (Utility.getPositionVector2().y) + offset.y, transform.position.z);
            // Bounds are axis-aligned boxes, so any rectangle overlap places the item.
            if (GetComponent<Collider2D>().bounds.Intersects(RefrencceItem.GetComponent<Collider2D>().bounds))
            {
                gameObject.SetActive(false);
                refRenderer.color = new Color(1, 1, 1, 1);
                if (AppController.isSound)
                    RefrencceItem.GetComponent<AudioSource>().Play();
                detected = false;
                goToInitial = false;
                isDone = true;
                countItemDone++;
                // The third placement, counted across all instances, reaches 3 and schedules the
                // close.
                if (countItemDone >= 3)
                {
                    Invoke("CloseDialog", 0.5f);
                }
                ShowParticles.ClickCall(RefrencceItem.transform.position);
            }

            // Checked after the overlap test, so a release on the slot in the same frame keeps the
            // placement.
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended || Utility.getTouched_Phase2D(0) == TouchPhase.Canceled)
            {
                if (!isDone)
                {
                    detected = false;
                    transform.localScale = initialScale;
                    refRenderer.enabled = false;
                }
            }
        }

        // The same glide home as a bandage: 0.05 a frame for about 20 frames, and only while no
        // touch is down.
        if (!Utility.isTouched() && animTime < 1 && goToInitial)
        {
            animTime += 0.05f;
            transform.position = new Vector3(Mathf.Lerp(transform.position.x, initialPosition.x, animTime), Mathf.Lerp(transform.position.y, initialPosition.y, animTime), transform.position.z);

        }
    }

    void CloseDialog()
    {
        countItemDone = 0;
        // The reset above lets a later round of three placements close the dialog again.
        dialog.GetComponent<Animator>().SetTrigger("Close");
    }
}
