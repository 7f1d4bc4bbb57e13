/*
 * Each frame the camera closes 5% of its x and y gap to follow, keeping its z.
 */
using UnityEngine;

public class ExampleTopDownCamera : MonoBehaviour
{
    public Transform follow;

    void Update()
    {
        Vector3 pos = new Vector3(follow.position.x, follow.position.y, transform.position.z);
        transform.position = Vector3.Lerp(transform.position, pos, 0.05f);
    }
}
