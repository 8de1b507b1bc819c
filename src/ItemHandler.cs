using UnityEngine;

/// <summary>
/// Holds the single flag that keeps two treatment items from running at the same time.
/// </summary>
public class ItemHandler : MonoBehaviour
{
    /// <summary>
    /// True while any item is in use; every finisher must set it back to false.
    /// </summary>
    public static bool IsAnyWorkContinue;

    // Start is called before the first frame update
    void Start()
    {
        IsAnyWorkContinue = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
