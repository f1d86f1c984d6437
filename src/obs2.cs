/*
 * Spawns obstacles and coins one second after Start and then every 1.4 seconds. An obstacle at
 * height 7 to 13 is placed only when this object's x is -2 or less. One time in three, it stacks 5
 * to 9 coins one unit apart at x 0.7, starting 6 units above this object.
 */
using UnityEngine;

[System.Serializable]
public class obs2 : MonoBehaviour
{
	public GameObject[] Obstacle;
	public Transform coin;
	public int i;
	public int j;
	public float y;
	public int pos;
	public obs2()
	{
	}
	public virtual void Start()
	{
		pos = 0;
		InvokeRepeating("Obs", 1, 1.4f);
	}
	public virtual void Update()
	{
	}
	public virtual void Obs()
	{
		i = Random.Range(0, Obstacle.Length);
		if (!(transform.position.x > -2))
		{
			pos = Random.Range(7, 14);
			print(string.Empty + pos);
			Instantiate(Obstacle[i], new Vector3(transform.position.x, pos, transform.position.z), Quaternion.Euler(new Vector3(0, 0, 90)));
		}
		y = transform.position.y + 5;
		int no;
		if (Random.Range(1, 4) == 3)
		{
			no = Random.Range(5, 10);
			for (j = 1; j <= no; j++)
			{
				y += 1;
				Instantiate(coin, new Vector3(0.7f, y, -11.68939f), coin.transform.rotation);
			}
		}
	}
	public virtual void Main()
	{
	}
}
