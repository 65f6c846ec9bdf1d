/*
 * Spins the object each frame about one local axis, picked by number, at a speed in degrees per
 * second.
 */
using UnityEngine;

[System.Serializable]
public class candy_cake_rotate : MonoBehaviour
{

    public int speed;

    public int axis;

    public candy_cake_rotate()
    {
        speed = 90;
        axis = 1;
    }

    public virtual void Update()
    {
        // 1 picks Y, 2 picks X and 3 picks Z; any other value leaves the object still. With
        // Time.deltaTime scaling, a speed of 90 gives a quarter turn each second.
        if (axis == 1)

            transform.Rotate(0, speed * Time.deltaTime, 0);

        if (axis == 2)

            transform.Rotate(speed * Time.deltaTime, 0, 0);

        if (axis == 3)

            transform.Rotate(0, 0, speed * Time.deltaTime);

    }

    public virtual void Main()
    {
    }
}
