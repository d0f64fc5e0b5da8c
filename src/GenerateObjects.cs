using UnityEngine;

public class GenerateObjects : MonoBehaviour {
	
	public GameObject objects;
	public float prefabRate;



	// Use this for initialization
	void Start () {
		// The interval is fixed at Start, so later changes to prefabRate do not reschedule this
		// timer.
		InvokeRepeating("CreateObstacle",1.0f, prefabRate);
	}
	
	// Update is called once per frame
	void Update () {
	}

	void CreateObstacle()
	{
		// Set before Instantiate so the new enemy can read the offset, which runs from 0 to 0.5 as
		// a float.
		MoveScript.randomx_clone_enemy = Random.Range(0f, 0.5f);
		Instantiate(objects);
	}
}
