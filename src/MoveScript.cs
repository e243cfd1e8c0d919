using UnityEngine;

// Moves its object each frame by speed, in units per second, along its direction.
public class MoveScript : MonoBehaviour
{
    public Vector2 speed;
    // Left by default: the enemies come in from the right.
    public Vector2 direction = new Vector2(-1, 0);

    void Update ()
    {
        transform.position += new Vector3(speed.x * direction.x, speed.y * direction.y, 0) * Time.deltaTime;
    }
}
