/*
 * Tracks which treatment tasks are finished, through static copies of its inspector fields that
 * let any script call _WorkDone with a task index. Start must run before the first call, since it
 * fills those statics.
 */
using UnityEngine;

public class workDoneCheck : MonoBehaviour
{

    public bool[] WorkDone; 
    public GameObject Bar,home;
    private static GameObject _Bar,_home;
    public static bool[] _workDone;
    private static int WorkCount = 0;

    public GameObject Book;
    private static GameObject _book;
    private static bool isBarMoved = false;
    // Start is called before the first frame update
    void Start()
    {
        _home = home;
        _book = Book;
        isBarMoved = false;
        _Bar = Bar;
        // The static field points at the same array as the inspector field, so marks appear in
        // both.
        _workDone = WorkDone;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public static void _WorkDone(int index)
    {
        _book.SetActive(true);
        _workDone[index] = true;

        // The count is rebuilt from the array on every call, so reporting the same index twice
        // doesn't count twice.
        WorkCount = 0;
        foreach (bool b in _workDone)
        {
            if (b)
            {
                WorkCount++;
            }
        }
        // The third distinct finished task moves the bar, and only once; six finished tasks,
        // indices 0 to 5, show the home button.
        if (WorkCount == 3 && !isBarMoved)
        {
            _Bar.GetComponent<Animator>().SetTrigger("move");
            isBarMoved = true;
        }
        if (WorkCount >=6) {
            ShowParticles.Celebration();
            _home.SetActive(true);
        }
    }
}
