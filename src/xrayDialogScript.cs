using UnityEngine;

/// <summary>
/// Animation event at the end of the x-ray; leaves x-ray mode and reports task 4.
/// </summary>
public class xrayDialogScript : MonoBehaviour
{
    public GameObject parent,btnxray;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void DoneXray()
    {
        btn_xray.isXray = false;
        workDoneCheck._WorkDone(4);
        parent.SetActive(false);
        btnxray.SetActive(false);
    }
}
