/*
 * Plays particle bursts through static methods, so other scripts can call them without a
 * reference. Start copies the inspector array into a static field; index 0 is the celebration
 * effect and the rest are click bursts.
 */
using UnityEngine;

public class ShowParticles : MonoBehaviour
{

    public GameObject[] particles;
    private static GameObject[] _particles;
    static float countTime ;
    static float timeTotal;
    private static bool isDone=true;
    // Use this for initialization
    void Start()
    {
        _particles = particles; 
        countTime = 0;

    }

    // Update is called once per frame
    void Update()
    {
        if (isDone == false)
        {
            countTime = countTime + Time.deltaTime;

            // Once 0.5 s have passed since the last ClickCall, every burst from index 1 up is
            // hidden, and index 0 is left as it is.
            if (countTime >= (timeTotal))
            {
                isDone = true;
                for (int i = 1; i < particles.Length; i++)
                {
                    particles[i].SetActive(false);
                }
            }
       }

    }

    public static void ClickCall(Vector3 position)
    {
        timeTotal =0.5f;

        // The int Random.Range excludes its upper bound, so a burst comes from indexes 1 to
        // Length-1.
        int i = Random.Range(1, _particles.Length);
        _particles[i].transform.position = position;
        _particles[i].SetActive(true);
        countTime = 0;
        isDone = false;
    }

    public static void Celebration()
    {
        _particles[0].SetActive(true);
        trigerAnim.PlayCheer();
    }

    
}
