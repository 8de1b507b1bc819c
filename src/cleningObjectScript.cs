/*
 * Fades a dust spot as the cleaner is tapped over it and reports when all spots are gone. On
 * enable it returns to full opacity and resets the shared static counters. Each Began touch while
 * the cleaner's collider overlaps this one lowers alpha by 1/wipes, at most once per
 * timeDelayInWipe seconds. At alpha 0 or below the spot is counted in objectsCleaned, and once the
 * count reaches totalCleaeningObject with the cleaner released, one instance sets
 * RepaingSceneEnding.DustDone and plays the celebration.
 */
using UnityEngine;

public class cleningObjectScript : MonoBehaviour
{
    public GameObject cleanerObject;
    public int totalCleaeningObject;
    public static int objectsCleaned = 0;
    public float wipes;
    public float timeDelayInWipe = 0.5f;
    float subtractFactor;
    SpriteRenderer spriteRenderer;
    bool isDone;
    float timeCount = 0;
    /// <summary>
    /// Static and shared, so the first instance to see the total reached does the celebration and
    /// the rest skip it.
    /// </summary>
    static bool allDone;
    public static bool isCleaning;
   public Vector3 newPosition;

    private void OnEnable()
    {
        if (itemSelection._isCustomize) {
            transform.localPosition = newPosition;
        }
        isCleaning = false;
        objectsCleaned = 0;
        spriteRenderer = GetComponent<SpriteRenderer>();
        spriteRenderer.color = new Color(1, 1, 1, 1);
        isDone = false;
        // With wipes = 4 each wipe removes 0.25 alpha, so the fourth wipe reaches 0 and finishes
        // the spot.
        subtractFactor = 1f / wipes;
        allDone = false;
    }

    // Update is called once per frame
    void Update()
    {
        timeCount += Time.deltaTime;
        if (GetComponent<Collider2D>().bounds.Intersects(cleanerObject.GetComponent<Collider2D>().bounds) && !isDone && timeCount>timeDelayInWipe)
        {
            // Only the touch's first frame counts, so holding the cleaner still over a spot wipes
            // it once, not every frame.
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began)
            {
                if (AppController.isMusic && !cleanerObject.transform.parent.GetComponent<AudioSource>().isPlaying) {
                    cleanerObject.transform.parent.GetComponent<AudioSource>().Play();
                }
                timeCount = 0;
                
                spriteRenderer.color = new Color (1, 1, 1, spriteRenderer.color.a - subtractFactor);
                if (spriteRenderer.color.a <= 0) {
                    objectsCleaned++;
                    ShowParticles.ClickCall(transform.position);
                    isDone = true;
                }
            }
            
        }
        // Child 0 is shown on unfinished spots only while the cleaner is held.
        if (DragCleaner.isCleanerSelected && !isDone)
        {
            transform.GetChild(0).gameObject.SetActive(true);
        }
        else
        {
            transform.GetChild(0).gameObject.SetActive(false);
            // The finish check sits in the else branch, so it runs only when the cleaner is
            // released or this spot is already done.
            if (objectsCleaned >= totalCleaeningObject && !allDone)
            {
                
                Debug.Log("cleaning Done");
                RepaingSceneEnding.DustDone = true;
                allDone = true;
                ShowParticles.Celebration();
            }
        }
    }
}
