/*
 * While the object is dragged, lifts target upward until it reaches y 2 and sets grawitacja.dotyk
 * so falling pauses; releasing clears it.
 */
using UnityEngine;

[System.Serializable]
public class DragJump : MonoBehaviour {

	public float playerjump = 1;
	public GameObject target;
	
	public virtual void Start () {
		
	}
	
	public virtual void OnMouseDrag()
	{
		if (target != null)
		if(target.transform.position.y < 2)
		{
			target.transform.Translate(Vector3.up * Time.deltaTime * playerjump);
			grawitacja.dotyk = true;
		}
	}
	
	public virtual void OnMouseUp()
	{
		grawitacja.dotyk = false;
	}
}
