/*
 * On Awake, collects the four inspector-set threshold arrays into the static ItemsList, where
 * ItemButtonScroller picks one by lockerId.
 */
using UnityEngine;
using System.Collections;

public class UnlockedArray : MonoBehaviour
{

    /// <summary>
    /// The order of Add gives each array its lockerId: Heal is 0, Socks 1, Vamp 2 and Decoration 3.
    /// Each Awake appends four more entries to the static list.
    /// </summary>
    public static  ArrayList ItemsList = new ArrayList();
	[SerializeField]
    public int[] Heal;
	[SerializeField]
	public int[] Socks;
	[SerializeField]
	public int[] Vamp;
    [SerializeField]
    public int[] Decoration;
   
    void Awake()
    {
        ItemsList.Add(Heal);
        ItemsList.Add(Socks);
        ItemsList.Add(Vamp);
        ItemsList.Add(Decoration);
    }
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}
