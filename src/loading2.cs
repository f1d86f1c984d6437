/*
 * Loads the game2 scene on the first frame it updates.
 */
using UnityEngine;

[System.Serializable]
public class loading2 : MonoBehaviour
{
	public loading2()
	{
	}
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
		Application.LoadLevel("game2");
	}
	public virtual void Main()
	{
	}
}
