/*
 * Makes a 2D object act as a pressable button that loads a scene. A press is accepted only while
 * no dialogue, isRatus flag or onAnimationChange blocks it. On press it can hide mydesign's first
 * child, starts a sound through Utility, and grows the object by 0.3. When the touch ends it
 * shrinks back and calls changeLevel shortly after. changeLevel clears the dialogue flag and loads
 * LevelNumber; in looping mode it also stores forLoopGameOnly in AppController.LoopingScene.
 */
using UnityEngine;

public class LevelChange : MonoBehaviour {
    public  int LevelNumber=1;
    public int forLoopGameOnly;
    public bool onAnimationChange;
    public bool looping;
    public bool isMyBool;
    public GameObject mydesign;
    /// <summary>
    /// Set while a press is in progress, so holding does not keep growing the object, and each grow
    /// is paired with exactly one shrink.
    /// </summary>
    bool detected;
    
   void Start() {
        // Clears the static EscapeScript.isRatus flag when the scene starts, because Update
        // ignores presses while it is set.
        EscapeScript.isRatus = false;
    }
    // Update is called once per frame
   void Update() {
        if (!AppController.isDialogue && !EscapeScript.isRatus && !onAnimationChange)
        {
            if (Utility.isClicked_2D(GetComponent<Collider2D>()) && !detected)
            {
                if (isMyBool && mydesign.transform.childCount>0)
                    mydesign.transform.GetChild(0).gameObject.SetActive(false);

                Utility.SoundPollInitCall();
                detected = true;
                transform.localScale = new Vector3(transform.localScale.x + 0.3f, transform.localScale.y + 0.3f, transform.localScale.z);
            }

            if (detected && Utility.getTouched_Phase2D() == TouchPhase.Ended)
            {
                detected = false;
                transform.localScale = new Vector3(transform.localScale.x - 0.3f, transform.localScale.y - 0.3f, transform.localScale.z);
                // changeLevel runs through Invoke after 0.01 s, not in this frame.
                Invoke("changeLevel", 0.01f);
                
            }
        }
    }

    public void changeLevel()
    {
        AppController.isDialogue = false;
        if (!looping)
        {
            Application.LoadLevel(LevelNumber);
            
        }
        else
        {
            Application.LoadLevel(LevelNumber);
            AppController.LoopingScene = forLoopGameOnly;
            
        }
       
    }

   private void soundPlay()
    {
        // Plays clip 0 once, without looping, through soundHandLer.
        soundHandLer.playClip(0, false);
    }
}
