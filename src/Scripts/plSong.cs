/*
 * Awake starts a coroutine that waits three seconds, then assigns music to the AudioSource and
 * plays it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class plSong : MonoBehaviour {

	public AudioClip music;


 	public virtual void Start () {
   
	}  

	public virtual void Awake() {
    	StartCoroutine(Music());
	}
 
	public virtual IEnumerator Music()
	{
		yield return new WaitForSeconds(3);

        GetComponent<AudioSource>().clip = music;

        GetComponent<AudioSource>().Play();
	}
}
