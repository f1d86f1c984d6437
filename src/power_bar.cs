/*
 * Runs the power timer display. Start moves this bar and bar6 to x 10 and the time3 label to y -8.
 * While Powern.power is set, Update brings the bars to x -0.81 and the label to y -4.1, then sinks
 * this bar 0.02 units per second. Once the bar is at y -5.4 or lower, it clears Powern.power,
 * returns all three to their Start positions and resets the bar height to -4.67.
 */
using UnityEngine;

[System.Serializable]
public class power_bar : MonoBehaviour
{
    public float y;
    public power_bar()
    {
    }
    public virtual void Start()
    {
        Vector3 _position0 = transform.position;
        _position0.x = 10;
        transform.position = _position0;
        Vector3 _bar0 = GameObject.Find("bar6").transform.position;
        _bar0.x = 10;
        GameObject.Find("bar6").transform.position = _bar0;
        Vector3 _time0 = GameObject.Find("time3").transform.position;
        _time0.y = -8;
        GameObject.Find("time3").transform.position = _time0;
    }
    public virtual void Update()
    {
        if (Powern.power != 0)
        {
            // y is read before this frame's drop, so the end check lags one frame behind the
            // movement.
            y = transform.position.y;
            Vector3 _position0 = transform.position;
            _position0.x = -0.8099999f;
            transform.position = _position0;
            Vector3 _bar0 = GameObject.Find("bar6").transform.position;
            _bar0.x = -0.8099999f;
            GameObject.Find("bar6").transform.position = _bar0;
            Vector3 _time0 = GameObject.Find("time3").transform.position;
            _time0.y = -4.1f;
            GameObject.Find("time3").transform.position = _time0;
            Vector3 _transform0 = transform.position;
            // Starting from -4.67, where the reset puts it, the bar needs 0.73 / 0.02, about 36.5
            // seconds, to reach -5.4.
            _transform0.y -= 0.02f * Time.deltaTime;
            transform.position = _transform0;
            if (!(y > -5.4f))
            {
                Powern.power = 0;
                Vector3 _position1 = transform.position;
                _position1.x = 10;
                transform.position = _position1;
                _position1 = transform.position;
                _position1.y = -4.67f;
                transform.position = _position1;
                _position1 = GameObject.Find("bar6").transform.position;
                _position1.x = 10;
                GameObject.Find("bar6").transform.position = _position1;
                _position1 = GameObject.Find("time3").transform.position;
                _position1.y = -8;
                GameObject.Find("time3").transform.position = _position1;
            }
        }
    }
    public virtual void Main()
    {
    }
}
