/*
 * Scrolls this object upward at a fixed rate and wraps it 30 units down once it reaches a height
 * of 11, so it loops.
 */
using System;
using UnityEngine;


[Serializable]
public class mill2 : UnityEngine.MonoBehaviour
{

    public override void Start()
    {

    }

    public override void Update()
    {
        if (!(transform.position.y < 11))
        {

            Vector3 wrappedPos = this.transform.position;
            wrappedPos.y -= 30;
            transform.position = wrappedPos;


        }

        // Rises by 50·0.07·Δt, about 3.5 units per second.
        transform.position = new Vector3(-0.25f, Mathf.Lerp(transform.position.y, transform.position.y + 50, 0.07f * Time.deltaTime), 0);

    }

}
