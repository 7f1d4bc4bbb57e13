using UnityEngine;

public class aiLeftRight : MonoBehaviour {

	public float floatHeight;
	public float liftForce;
	public float damping;
	public Rigidbody2D rb2D;
	public float time;


    public int ShipLayer { get; private set; }
    public LineRenderer LaserLine{ get; private set; }

	private Vector2 LaserEnd;

	public bool _HittingPlayer;

	// Use this for initialization
	void Start () {
        // This is the layer mask for layer 9 (value 512). The raycast ignores colliders on other
        // layers.
        ShipLayer = 1 << 9;
       

		this.gameObject.AddComponent<LineRenderer>();
		LaserLine = gameObject.GetComponent<LineRenderer>();

	}

	public void HittingPlayer(){
		_HittingPlayer = true;
		Debug.Log("hitting player");
	}

	public void NotHittingPlayer(){
		_HittingPlayer = false;
	}
		
	void FixedUpdate () {
		// In FixedUpdate, deltaTime is the fixed step. The cycle is idle for 2 s, then the laser
		// is on from 2 to 4 s, then it resets.
		time += Time.deltaTime;
		if (time > 2) {
        LaserEnd = this.gameObject.transform.localPosition;

        // x is offset by 100 and y takes the z rotation in degrees. This is the line's end point;
        // the ray runs from this object toward it, along the drawn line.
        LaserEnd.x = this.gameObject.transform.localPosition.x + 100;
        LaserEnd.y = this.gameObject.transform.localRotation.eulerAngles.z;
                                                   
        RaycastHit2D hit = Physics2D.Raycast(transform.position, (Vector3)LaserEnd - transform.localPosition, 100, ShipLayer);
		
			LaserLine.enabled = true;
			LaserLine.SetPosition(0, transform.localPosition);
			LaserLine.SetPosition(1, LaserEnd);

			//shoot a ray from the ship
			if(hit.collider){
                // This runs on every fixed step the ray hits, so damage repeats while the laser is
                // on. It logs an error if no receiver exists.
                hit.collider.SendMessageUpwards("EnemyDamage");
                hit.collider.SendMessageUpwards("UpdateFuelBar");

                Debug.Log("Gethit");
			}

			if (time > 4) {
				LaserLine.enabled = false;
				time = 0;
			}
           
		}
	}

}
