/*
 * Drags a hammer and works with a hit animation reached through its parent. While clicks are
 * allowed, touching the collider picks the hammer up at the scale field and it follows the pointer
 * until the touch ends, then glides back to its start at its original size. PlayAnim, called from
 * the parent's StartAnim, locks input and drops the hammer. EndAnim, called from the parent's
 * EndAnim, counts a repair in tableScript and unlocks input, and when the count equals
 * TotalRepairObj it marks the hammer task done. IsHamerSelected tells other scripts that the
 * hammer is held.
 */
using UnityEngine;

public class hamerScript : MonoBehaviour
{
    #region private variables
    private bool detected;
    private Vector3 initialPosition;
    private Vector2 offset;
    private bool isClickAllow;
    private bool isdone;
    private Vector3 initialSize;
    public Vector3 scale;
    [HideInInspector]public bool gotoInitial=true;
    /// <summary>
    /// Starting at 1 keeps the glide from running before the first pickup.
    /// </summary>
    private float animTime =1;
    public static bool IsHamerSelected;
    #endregion

    #region private method
    void Awake() { }
    // Start is called before the first frame update
    void Start()
    {
        IsHamerSelected = false;
        initialPosition = transform.position;
        initialSize = transform.localScale;
        // Also blocks the glide until a pickup turns it on.
        gotoInitial = false;
        isClickAllow = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (isClickAllow)
        {
            if (Utility.isTouched() &&  !isdone)
            {

                if (Utility.isClicked_2D(GetComponent<Collider2D>()) && !detected)
                {
                    Utility.SoundPollInitCall();
                    animTime = 0;
                    offset = new Vector2(gameObject.transform.position.x - Utility.getPositionVector2().x, gameObject.transform.position.y - Utility.getPositionVector2().y);
                    detected = true;
                    transform.localScale = scale;
                    IsHamerSelected = true;
                    gotoInitial = true;
                }
                if (detected)
                {
                    gameObject.transform.position = new Vector3((Utility.getPositionVector2().x) + offset.x, (Utility.getPositionVector2().y) + offset.y, transform.position.z);
                    // Only TouchPhase.Ended releases the hammer here.
                    if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected)
                    {
                        detected = false;
                        IsHamerSelected = false;

                    }

                }
            }

            // Runs whenever the hammer isn't held, even with a touch down. It restores the size
            // and steps 0.05 a frame, reaching home in about 20 frames.
            if (!detected && animTime < 1 && gotoInitial)
            {
                transform.localScale = initialSize;
                animTime += 0.05f;
                transform.position = new Vector3(Mathf.Lerp(transform.position.x, initialPosition.x, animTime), Mathf.Lerp(transform.position.y, initialPosition.y, animTime), transform.position.z);

            }
        }

    }
    #endregion
    public void PlayAnim() {
        if (AppController.isMusic) {
            transform.parent.GetComponent<AudioSource>().Play();
        }
        IsHamerSelected = false;
        gotoInitial = false;
        detected = false;
        // With isClickAllow false, Update does nothing, so the hammer stays where the hit left it
        // until EndAnim.
        isClickAllow = false;
    }
    public void EndAnim() {
        tableScript.RepairDoneCount++;
        isClickAllow = true;
        // Fires when the count equals TotalRepairObj; with a total of 3, the third EndAnim
        // triggers it.
        if (tableScript.TotalRepairObj == tableScript.RepairDoneCount) {
            Debug.Log("Hamer Done");
            RepaingSceneEnding.hamerDone = true;
            ShowParticles.Celebration();
        }
        gotoInitial = true;
        // Stops the parent's sound whether or not isMusic allowed PlayAnim to start it.
        transform.parent.GetComponent<AudioSource>().Stop();
    }
}
