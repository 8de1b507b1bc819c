/*
 * Plays a cheer animation at each listed position in turn. Start keeps the positions, Animator and
 * transform in static fields, then hides the object until the static PlayCheer shows it. Each call
 * to end moves on to the next position.
 */
using System.Collections.Generic;
using UnityEngine;

public class trigerAnim : MonoBehaviour {

	// Use this for initialization

    public List<Vector3> position;
    private static bool play = false;
    private static List<Vector3> _position;
    static Animator anim = null;
    private static Transform _transform;
    private static int count;
    void Start () {

        _position = position;
        anim = GetComponent<Animator>();
        anim.SetTrigger("start");
        _transform = transform;
        // Hidden after setup until PlayCheer shows it; the static references stay usable while inactive.
        gameObject.SetActive(false);
	}

    // Update is called once per frame
    void Update () {
		
	}


    public static void PlayCheer()
    {
        _transform.gameObject.SetActive(true);
        if (!play)
        {
            count = 0;
            _transform.position = _position[count];
            anim.SetTrigger("start");
            play = true;
        }
        else
        {
            _transform.position = _position[count];
            anim.SetTrigger("start");
            play = true;
        }

    }

    void end()
    {
        
         // With three positions, the cheer plays at 0, 1 and 2. After the third end, count is 3
         // and play resets, so the next PlayCheer starts again at 0.
         count = count + 1;
        
       

        if (count < _position.Count)
        {
            PlayCheer();
        }
        else
        {
            play = false;
        }
    }
}
