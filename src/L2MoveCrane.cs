using UnityEngine;

public class L2MoveCrane : MonoBehaviour 
{
	private static bool bCraneMoving;
	// How many bodies are on the pad.
	private int iOnPad;
	
	// Use this for initialization
	void Start () 
	{
		bCraneMoving = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// Each Find call searches the scene anew; the crane must be present for the ball to move
		// with it.
		if (GameObject.Find("Crane") != null)
		{
			if (bCraneMoving)
			{
				// The crane and the ball move together at 0.5 units per second until the crane
				// reaches z = 8.
				if (GameObject.Find("Crane").transform.position.z < 8.0f)
				{
					Vector3 moveSpeed = new Vector3(0,0,0.5f)*Time.deltaTime;
					GameObject.Find("Crane").transform.Translate(moveSpeed);
					GameObject.Find("Ball").transform.Translate(moveSpeed);
				}
			}
		}
	}

	void OnTriggerEnter(Collider other)
	{
		iOnPad++;
		bCraneMoving = true;
		audio.Play();
	}
	
	void OnTriggerExit(Collider other)
	{
		iOnPad--;
		bCraneMoving = iOnPad > 0;
		audio.Play();
	}
}
