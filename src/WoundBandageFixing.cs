/*
 * Lets the player drag a bandage onto a wound target while a faint hint bandage previews the
 * result. Each frame, if x-ray mode and other tasks are idle, a press on the collider picks the
 * bandage up at scale (x, y), keeping the grab offset. While held it follows the pointer.
 * Overlapping OtherObject finishes the task once: the bandage and target are hidden, the hint
 * turns opaque, its bandageHintEndAnim takes over, and IsAnyWorkContinue is set so other items
 * stay locked. Released early, the bandage shrinks back and glides home.
 */
using UnityEngine;

public class WoundBandageFixing : MonoBehaviour
{
    #region public variables
    public GameObject hintBandage;
    #endregion

    #region private variables
    private bool detected;
    private Vector2 offset;
    private Vector3 initialPosition;
    private float animTime;
    private Vector3 initialScale;
    public GameObject OtherObject;
    private bool isDone;
    private bool goToInitial=true;
    #endregion

    //vector start
    public float x=1, y=1;

     #region private methods

    // Start is called before the first frame update
    void Awake()
    {
        initialPosition = transform.position;
        initialScale = transform.localScale;
        isDone = false;
        // Alpha 0.5 makes the hint a see-through preview; completion raises it to 1.
        hintBandage.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
        hintBandage.SetActive(false);

    }
    // Update is called once per frame
    void Update()
    {
        // Once any item sets IsAnyWorkContinue, this whole update is skipped, including the glide
        // home, until another script clears the flag.
        if (!btn_xray.isXray && !ItemHandler.IsAnyWorkContinue) {

            if (!AppController.isDialogue && Utility.isClicked_2D(GetComponent<Collider2D>()) && !isDone)
            {
                Utility.SoundPollInitCall();
                animTime = 0;
                transform.localScale = new Vector3(x, y, 1f);
                // Keeping the pointer-to-object offset stops the bandage's pivot from jumping to
                // the finger.
                offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
                detected = true;
                goToInitial = true;
                hintBandage.SetActive(true);
                if (AppController.isSound)
                    GetComponent<AudioSource>().Play();
            }
            if (detected)
            {
                transform.position = new Vector3((Utility.getPositionVector2().x) + offset.x, (Utility.getPositionVector2().y) + offset.y, transform.position.z);
                // Bounds are axis-aligned boxes, so any overlap of the two rectangles counts as a
                // drop on the target.
                if (GetComponent<Collider2D>().bounds.Intersects(OtherObject.GetComponent<Collider2D>().bounds))
                {
                    if (AppController.isSound)
                        hintBandage.GetComponent<AudioSource>().Play();
                    gameObject.SetActive(false);
                    hintBandage.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                    hintBandage.GetComponent<bandageHintEndAnim>().CallWork();
                    OtherObject.SetActive(false);
                    ItemHandler.IsAnyWorkContinue = true;
                    detected = false;
                    goToInitial = false;
                    isDone = true;
                }

                // Checked after the overlap test, so a release in the same frame as a hit
                // completes the task instead of resetting it.
                if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended || Utility.getTouched_Phase2D(0) == TouchPhase.Canceled)
                {
                    if (!isDone)
                    {
                        detected = false;
                        transform.localScale = initialScale;
                        hintBandage.SetActive(false);
                    }
                }
            }
           // animTime rises 0.05 a frame, so the glide lasts about 20 frames. Each step lerps from
           // the current position, which eases the motion out, and the last step, with animTime
           // near 1, lands at or next to home.
           if (!Utility.isTouched() && animTime < 1 && goToInitial)
            {
                animTime += 0.05f;
                transform.position = new Vector3(Mathf.Lerp(transform.position.x, initialPosition.x, animTime), Mathf.Lerp(transform.position.y, initialPosition.y, animTime), transform.position.z);

            }
        }
        

    }
    #endregion
}
