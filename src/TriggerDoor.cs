using UnityEngine;

/// <summary>
/// Opens the door while something is inside the trigger and closes it when the last thing leaves.
/// </summary>
public class TriggerDoor : MonoBehaviour 
{
	// How many bodies are inside the trigger.
	private int iInside;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter (Collider other)
	{
        iInside++;
        DoorController.Open();
        gameObject.audio.Play();
	}
	
	void OnTriggerExit (Collider other)
	{
        iInside--;
        if (iInside == 0)
            DoorController.Close();
        gameObject.audio.Play();
	}
}
