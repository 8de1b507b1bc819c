using UnityEngine;

/// <summary>
/// Hides itself three seconds after being enabled; while shown, a tap opens the dialog and takes
/// the work lock.
/// </summary>
public class openDialog : MonoBehaviour
{
    public GameObject Diaalog;

    private void OnEnable()
    {
        // The name string must match the method name Disable exactly.
        Invoke("Disable", 3f);
    }

    // Update is called once per frame
    void Update()
    {
        if (!ItemHandler.IsAnyWorkContinue && !btn_xray.isXray && Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
            Diaalog.SetActive(true);
            ItemHandler.IsAnyWorkContinue = true;
        }
    }

    void Disable() {
        gameObject.SetActive(false);
    }
}
