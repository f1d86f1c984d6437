/*
 * Spawns obstacles and coin columns on a timer. One second after Start and then every 1.2 seconds,
 * it places a random Obstacle prefab at this object's x and z and a random height of 7 to 13. One
 * time in five, it also stacks 5 to 7 coins one unit apart at x 0.7, starting 16 units above this
 * object.
 */
using UnityEngine;

[System.Serializable]
public class obs : MonoBehaviour
{
    public GameObject[] Obstacle;
    public Transform coin;
    public int i;
    public int j;
    public float y;
    public int pos;
    public obs()
    {
    }
    public virtual void Start()
    {
        pos = 0;
        InvokeRepeating("Obs", 1, 1.2f);
    }
    public virtual void Update()
    {
    }
    public virtual void Obs()
    {
        i = Random.Range(0, Obstacle.Length);
        pos = Random.Range(7, 14);
        Instantiate(Obstacle[i], new Vector3(transform.position.x, pos, transform.position.z), Quaternion.Euler(new Vector3(0, 0, 90)));
        y = transform.position.y + 15;
        int no;
        if (Random.Range(1, 6) == 3)
        {
            no = Random.Range(5, 8);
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
