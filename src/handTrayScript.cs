using UnityEngine;

/// <summary>
/// Counts finished bandage animations; the third one reports task 0 as done and the count starts
/// again from zero.
/// </summary>
public class handTrayScript : MonoBehaviour
{
    public static int BandagesCount;
    // Start is called before the first frame update
    void Start()
    {
        BandagesCount = 0;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Called from the animation; releases the shared work lock so other items can be used again.
    /// </summary>
    void AtAnimEnd()
    {
        BandagesCount++;
        ShowParticles.Celebration();
        if (BandagesCount >= 3)
        {
            Debug.Log("Show Celebrration Bandage Done");
            BandagesCount = 0;
            workDoneCheck._WorkDone(0);
        }
        gameObject.SetActive(false);
        ItemHandler.IsAnyWorkContinue = false;

    }
}
