/*
 * Every frame, fetches the attached Animator and sets it to play at three times normal speed.
 */
using UnityEngine;

[System.Serializable]
public class DianosorAnim : MonoBehaviour
{
	Animator anim;
	public DianosorAnim()
	{
	}
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
		anim = GetComponent<Animator>();
		anim.speed = 3;
	}
	public virtual void Main()
	{
	}
}
