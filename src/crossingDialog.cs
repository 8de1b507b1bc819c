using UnityEngine;

/// <summary>
/// A tap closes the intro dialog, clears the dialogue flag and shows the bar.
/// </summary>
public class crossingDialog : MonoBehaviour
{
    public GameObject Dialog;
    public GameObject bar;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
            Dialog.SetActive(false);
            AppController.isDialogue = false;
            bar.SetActive(true);

        }
    }
}
