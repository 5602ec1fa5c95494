using UnityEngine;

public class CloudMover : MonoBehaviour {

    public float speed;
    public float maxLeft;
    public float spawnHere;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        float step = speed * Time.deltaTime;

        transform.position += new Vector3(step, 0, 0);


        // Speed must be negative to reach maxLeft; the cloud then respawns at spawnHere with
        // random height and depth.
        if (transform.position.x <= maxLeft)
        {
            transform.position = new Vector3(spawnHere, Random.Range(1f,-80f), Random.Range(180f,-450f));

        }
	}
}
