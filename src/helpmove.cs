/*
 * Once help.pressed is set, scrolls this object slowly downward each frame at fixed x and z, and
 * wraps it back to y 9 after it drops to -9 or below.
 */
using UnityEngine;

[System.Serializable]
public class helpmove : MonoBehaviour
{
	public helpmove()
	{
	}
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
		if (help.pressed == 1)
		{
			if (!(transform.position.y > -9))
			{
				Vector3 _position0 = transform.position;
				_position0.y = 9;
				transform.position = _position0;
			}
			transform.position = new Vector3(2.93f, Mathf.Lerp(transform.position.y, transform.position.y - 50, 0.025f * Time.deltaTime), -15);
		}
	}
	public virtual void Main()
	{
	}
}
