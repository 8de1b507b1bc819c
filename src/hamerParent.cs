using UnityEngine;

/// <summary>
/// Receives the animation events and passes them on to the hammer in child slot 0.
/// </summary>
public class hamerParent : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void StartAnim() {
        transform.GetChild(0).gameObject.GetComponent<hamerScript>().PlayAnim();
    }

    void EndAnim()
    {
        transform.GetChild(0).gameObject.GetComponent<hamerScript>().EndAnim();
    }
}
