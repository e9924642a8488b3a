using UnityEngine;

/// <summary>
/// Opens the door while something is inside the trigger and closes it when that thing leaves.
/// </summary>
public class TriggerDoor : MonoBehaviour 
{
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter (Collider other)
	{
        DoorController.Open();
        gameObject.audio.Play();
	}
	
	void OnTriggerExit (Collider other)
	{
        DoorController.Close();
        gameObject.audio.Play();
	}
}
