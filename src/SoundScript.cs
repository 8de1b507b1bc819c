/*
 * Each time the object is enabled, plays or stops its AudioSource according to
 * AppController.isMusic.
 */
using UnityEngine;

public class SoundScript : MonoBehaviour {

  void OnEnable () {

        if (!AppController.isMusic)
        {   
            GetComponent<AudioSource>().Stop();
        }
        else
        {
            GetComponent<AudioSource>().Play();
        }
  }

}
