/*
 * Loads the scene at build index 1 when this object's collider is clicked.
 */
using UnityEngine;

[System.Serializable]
public class start : MonoBehaviour {

	public virtual void Start () {
	
	}
	
	public virtual void OnMouseDown () {
		
		Application.LoadLevel (1);

	}

}
