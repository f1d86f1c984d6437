/*
 * Quits the application when this object's collider is clicked.
 */
using UnityEngine;

[System.Serializable]
public class exit2 : MonoBehaviour
{
	public exit2()
	{
	}
	public virtual void OnMouseDown()
	{
		Application.Quit();
	}
	public virtual void Main()
	{
	}
}
