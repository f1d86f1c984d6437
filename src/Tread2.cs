/*
 * Moves this object steadily upward and wraps it 24 units down once it reaches a height of 11, so
 * it scrolls in a loop.
 */
using UnityEngine;
[System.Serializable]
public class Tread2 : UnityEngine.MonoBehaviour
{


    public override void Start()
    {

    }

    public override void Update()
    {
        if (!(transform.position.y < 11))
        {
            Vector3 wrappedPos = this.transform.position;
            wrappedPos.y -= 24;
            transform.position = wrappedPos;
        }

        // Lerp toward y + 50 with t = 0.08·Δt adds 4·Δt, so the object rises about 4 units per
        // second, with x and z pinned.
        transform.position = new Vector3(2.87f, Mathf.Lerp(transform.position.y,  transform.position.y + 50, 0.08f * Time.deltaTime),  -12.04f);

    }

}
