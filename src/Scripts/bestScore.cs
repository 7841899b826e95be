/*
 * Raises the stored best score "wynik" whenever the live points exceed it, and shows that value as
 * BEST SCORE.
 */
using UnityEngine;

[System.Serializable]
public class bestScore : MonoBehaviour {

	public virtual void Start () {
	}

	public virtual void Update()
	{
		if (grawitacja.PointsCollected > PlayerPrefs.GetFloat("wynik"))
			PlayerPrefs.SetFloat("wynik",grawitacja.PointsCollected);
	}
	
	public virtual void OnGUI () {
		GetComponent<GUIText>().text = "BEST SCORE " +  PlayerPrefs.GetFloat ("wynik").ToString ();
	}
	
}
