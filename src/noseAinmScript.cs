/*
 * Holds private methods that report the end of face-treatment animations; nothing in this class
 * calls them, so they are invoked by name from outside it. Each marks its task in workDoneCheck by
 * index, clears ItemHandler.IsAnyWorkContinue so other items can be used again, and plays the
 * celebration particles.
 */
using UnityEngine;

public class noseAinmScript : MonoBehaviour
{
    public GameObject MedPotCap, LipsParent;
    public GameObject CapsuleItem;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void AnimNoseEnd() {
        workDoneCheck._WorkDone(1);
        ItemHandler.IsAnyWorkContinue = false;
        ShowParticles.Celebration();
    }

    void AnimEyeDone()
    {
        ShowParticles.Celebration();
        workDoneCheck._WorkDone(2);
        ItemHandler.IsAnyWorkContinue = false;
    }

    /// <summary>
    /// Beyond reporting index 3, it opens the medicine pot cap, returns the lips to normal, sets
    /// capsulDraging.IsLipsOk and deactivates this object.
    /// </summary>
    void LipsDone()
    {
        workDoneCheck._WorkDone(3);
        ItemHandler.IsAnyWorkContinue = false;
        MedPotCap.GetComponent<Animator>().SetTrigger("Open");
        gameObject.SetActive(false);
        LipsParent.GetComponent<Animator>().SetTrigger("normal");
        capsulDraging.IsLipsOk = true;
        ShowParticles.Celebration();
    }

    /// <summary>
    /// Index 5 is the capsule task; xrayDialogScript reports index 4.
    /// </summary>
    void CapsulDone()
    {
        ItemHandler.IsAnyWorkContinue = false;
        CapsuleItem.SetActive(false);
        workDoneCheck._WorkDone(5);
        ShowParticles.Celebration();
    }

    /// <summary>
    /// playSound follows AppController.isSound, but StopSound stops the sound in every case.
    /// </summary>
    void playSound()
    {
        if (AppController.isSound)
        {
            GetComponent<AudioSource>().Play();
        }        
    }

    void StopSound()
    {
        GetComponent<AudioSource>().Stop();
    }
}
