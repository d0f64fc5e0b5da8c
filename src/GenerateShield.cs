using UnityEngine;

public class GenerateShield : MonoBehaviour {
	public static float ShieldprefabRate=15f;

	public GameObject Shields;

	// Use this for initialization
	void Start () {

		// The interval is read once here. Later changes to the static rate only affect the check
		// in CreateObstacle, not the timing.
		InvokeRepeating("CreateObstacle", 1.0f, ShieldprefabRate);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void CreateObstacle()
	{
		// Setting the static rate to zero or below stops shields from spawning while the timer
		// keeps running.
		if (ShieldprefabRate>0)
		{
			Instantiate(Shields);
		}
	
	}
}
