/*
 * Keeps a run counter under "Count" in PlayerPrefs and, each time the object starts, spawns either
 * the banner prefab or the full prefab.
 */
using UnityEngine;

[System.Serializable]
public class count : MonoBehaviour {

	int adsShown;
	public GameObject prefabFull;
	public  GameObject prefabBanner;

	public virtual void Start () {
		adsShown = PlayerPrefs.GetInt("Count");
		adsShown++;
		PlayerPrefs.SetInt("Count",adsShown);
		// A missing key reads as 0. So starts 1 to 5 show the banner, and the sixth start,
		// reaching 6, shows the full prefab and resets the counter.
		if(adsShown>5)
		{
			Instantiate(prefabFull , transform.position , Quaternion.identity);
			PlayerPrefs.SetInt("Count",0);
		}
		else
			Instantiate(prefabBanner , transform.position , Quaternion.identity);
	}
}
