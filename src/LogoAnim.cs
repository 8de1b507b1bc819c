using UnityEngine;

/// <summary>
/// Keeps the buttons' animator off until the logo animation event calls btnsAnim.
/// </summary>
public class LogoAnim : MonoBehaviour
{
    public GameObject btns;
    // Start is called before the first frame update
    void Start()
    {
        btns.GetComponent<Animator>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void btnsAnim() {
        btns.GetComponent<Animator>().enabled = true;
    }
}
