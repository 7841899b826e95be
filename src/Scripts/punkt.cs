/*
 * Shows the shared PointsCollected counter as the SCORE label on each GUI pass.
 */
using UnityEngine;

[System.Serializable]
public class punkt : MonoBehaviour {

	public virtual void Start () {
	}
	public virtual void OnGUI () {
		GetComponent<GUIText>().text = "SCORE " + grawitacja.PointsCollected.ToString();
		
	}
}
