using UnityEngine;

/// <summary>
/// Draggable cleaner; isCleanerSelected tells the dust objects that it is being held.
/// </summary>
public class DragCleaner : MonoBehaviour
{
    bool detected;
    public static bool isCleanerSelected=false;
    Vector3 initialPosition;
    Vector2 offset;
    Vector3 initialSize;
    public Vector3 scale;
    Animator dogAnimator;
    /// <summary>
    /// Starts at 1 so there is no return ease before the first drag.
    /// </summary>
    float animTime=1;
    void Awake() {
        
    }
    // Start is called before the first frame update
    void Start()
    {
        isCleanerSelected = false;
        initialPosition = transform.position;
        initialSize = transform.localScale;
    }

    // Update is called once per frame
    void Update()
    {
        // Restores the size on release and eases back home over about 20 frames.
        if (!Utility.isTouched() && animTime < 1)
        {
            transform.localScale = initialSize;
            animTime += 0.05f;
            transform.position = new Vector3(Mathf.Lerp(transform.position.x, initialPosition.x, animTime), Mathf.Lerp(transform.position.y, initialPosition.y, animTime), transform.position.z);

        }
        if (Utility.isTouched())
        {
            if (Utility.isClicked_2D(GetComponent<Collider2D>()) && !detected)
            {
                animTime = 0;
                offset = new Vector2(gameObject.transform.position.x - Utility.getPositionVector2().x, gameObject.transform.position.y - Utility.getPositionVector2().y);
                detected = true;
                transform.localScale = scale;
                isCleanerSelected = true;
            }
            if (detected)
            {
                gameObject.transform.position = new Vector3((Utility.getPositionVector2().x) + offset.x, (Utility.getPositionVector2().y) + offset.y, transform.position.z);
                // A touch the system cancels lets go of the cleaner as a release does.
                if ((Utility.getTouched_Phase2D(0) == TouchPhase.Ended || Utility.getTouched_Phase2D(0) == TouchPhase.Canceled) && detected)
                {
                    detected = false;
                    // Stops the AudioSource on this cleaner, not the one on the parent that wiping
                    // started.
                    GetComponent<AudioSource>().Stop();
                    isCleanerSelected = false;
                }

            }
        }

    }
}
