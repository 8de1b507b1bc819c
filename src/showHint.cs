/*
 * After timeDelay seconds without a touch, moves this object to the hint position of the first
 * unfinished task in unlockScene.IsWorkDone not listed in SkipIndex, and shows the Hand. Any touch
 * hides the hand and restarts the timer. While hints are off or the scene is complete, the timer
 * stays at zero.
 */
using UnityEngine;
using System.Collections.Generic;
public class showHint : MonoBehaviour
{
    public GameObject Hand;
    /// <summary>
    /// Needs an entry for each IsWorkDone index that can be picked, and is indexed the same way.
    /// </summary>
    public Vector2[] position;
    public GameObject unlcScene;
    unlockScene _unlockScene;
    /// <summary>
    /// Static, so every instance shares one timer.
    /// </summary>
    public static float count;
    public float timeDelay = 5;
    public List<int> SkipIndex = new List<int>();
    public static bool isHintShow;
    public static bool _showHint=true;
    public static  bool Iscomplete;
    void Start ()
    {
        count = 0;
        _unlockScene = unlcScene.GetComponent<unlockScene>();
        _showHint = true;
        Iscomplete = false;
    }
	
	// Update is called once per frame
    
	void Update ()
    {
        if (_showHint && !Iscomplete)
        {
            count += Time.deltaTime;
            if (count >= timeDelay)
            {
                for (int i = 0; i < _unlockScene.IsWorkDone.Length; i++)
                {
                    if (!_unlockScene.IsWorkDone[i] && !SkipIndex.Contains(i))
                    {
                        transform.position = position[i];
                        Hand.SetActive(true);
                        isHintShow = true;
                        break;
                    }
                }
                // The timer restarts whether or not a task was found, so the search repeats every
                // timeDelay seconds.
                count = 0;
            }
        }
        else
        {
            count = 0;
        }

        if (Utility.isTouched())
        {
            Hand.SetActive(false);
            isHintShow = false;
            count = 0;
        }
	}
}
