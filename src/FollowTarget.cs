/*
 * While follow is set, moves toward the target at a constant world-space speed per second.
 */
using UnityEngine;

public class FollowTarget : MonoBehaviour
{
    public bool follow;
    public Transform target;
    public float speed;

    void Update()
    {
        if (follow)
        {
            transform.Translate(Vector3.Normalize(target.position - transform.position) * speed * Time.deltaTime, Space.World);
        }
    }
}
