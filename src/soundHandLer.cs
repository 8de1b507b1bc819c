/*
 * Holds one AudioSource and a clip list in static fields, so any code can play a clip by index
 * through playClip. playClip does nothing while AppController.isMusic is false.
 */
using UnityEngine;
using System.Collections.Generic;

public class soundHandLer : MonoBehaviour
{

    /// <summary>
    /// These static fields are filled by Start, so playClip and stopSound need Start to have run
    /// first.
    /// </summary>
    static List<AudioClip> _sound;
    public AudioClip[] sound;
    static AudioSource source;
	void Start ()
    {
        _sound = new List<AudioClip>();
        source = GetComponent<AudioSource>();
        foreach (AudioClip s in sound)
        {
            _sound.Add(s);
        }
        
    }

    // Update is called once per frame
    void Update()
    {
    }

    public static void playClip(int index, bool isLoop=true)
    {
        if (AppController.isMusic)
        {
            if (isLoop)
            {
                source.loop = true;
            }
            else
            {
                source.loop = false;
            }
            // index must be within the clips assigned in the inspector.
            source.clip = _sound[index];
            source.Play();

        }
    }

    public static void stopSound()
    {
        source.Stop();
    }


}
