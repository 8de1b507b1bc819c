/*
 * Animation events that show the home button and stop this object's audio when music is off.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class secndScnario : MonoBehaviour {
	public GameObject homeBtn;

	void Start () {
		
	}

	void AppearHomeBtn()
    {
		homeBtn.SetActive (true);
    }

	void MyAudio(){
	if(AppController.isMusic==false)
	{
		this.GetComponent<AudioSource>().Stop();
		}
	}
}
