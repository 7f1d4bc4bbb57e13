using UnityEngine;

public class AiFollowPlayer : MonoBehaviour
{
    public Transform target;
    public int moveSpeed;
    public int rotationSpeed;
    public int maxDistance;

    // Start is called before the first frame update
    void Start(){}

    // Update is called once per frame
    void Update()
    {
        if(target != null && Vector3.Distance(target.position, gameObject.transform.position) < maxDistance){
            // Moves moveSpeed units per second, whatever the frame rate.
            transform.position += (target.position - transform.position).normalized * moveSpeed * Time.deltaTime;
        }
        // Cleared every frame so collisions or gravity leave no drift; only the steering moves it.
        gameObject.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
    }
}
