/*
 * Scales the GUIText font by screen width over 320; at 640 pixels wide, size 12 becomes 24.
 */
using UnityEngine;

[System.Serializable]
public class fontSkala : MonoBehaviour {

	public float xMax;
	
	public virtual void Start () {
		xMax = Screen.width;
		xMax = xMax / 320;
		GetComponent<GUIText>().fontSize = (int)(GetComponent<GUIText>().fontSize*xMax);
	}

}
