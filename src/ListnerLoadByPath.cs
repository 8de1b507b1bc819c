using UnityEngine;

public class ListnerLoadByPath : MonoBehaviour
{
	public  string Path;
	
	// Use this for initialization
	void Start()
	{
	
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
	/// <summary>
	/// SendMessage targets from ItemButtonScroller. Both load the Resources sprite named Path +
	/// index + ")".
	/// </summary>
	public void IndexRecievedSuccess(int index)
	{
		gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(Path +index+")");	
	}
	public void IndexRecieved(int index)
	{
		gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(Path +index+")");	
	}
}
