using UnityEngine;

[System.Serializable]
public class count : MonoBehaviour {

	int f;
	public GameObject prefabFull;
	public  GameObject prefabBanner;

	public virtual void Start () {
		f = PlayerPrefs.GetInt("Count");
		f++;
		PlayerPrefs.SetInt("Count",f);
		if(f>5)
		{
			Instantiate(prefabFull , transform.position , Quaternion.identity);
			PlayerPrefs.SetInt("Count",0);
		}
		else
			Instantiate(prefabBanner , transform.position , Quaternion.identity);
	}
}
