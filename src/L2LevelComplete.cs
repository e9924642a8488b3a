using UnityEngine;

public class L2LevelComplete : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	/// <summary>
	/// Any collider entering this trigger completes the level.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		L2GuiCountdown.LevelCompleted();
	}
}
