/*
 * Counts the colliders other than the plank that are inside the weighing trigger and shows the
 * count out of 3. The door opens when the third one arrives and closes when the count drops back
 * to 2.
 */
using UnityEngine;

public class L2GoalCount : MonoBehaviour 
{
	private static int iItemCount;
	
	// Use this for initialization
	void Start ()
	{
		iItemCount = 0;
		GameObject.Find("WeightCountText").guiText.text = "Objects on weighing plate: " + iItemCount + "/3";
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (L2GuiCountdown.IsLevelCompleted())
		{
			GameObject.Find("WeightCountText").guiText.text = string.Empty;
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.name != "Plank")
		{
			iItemCount++;
			GameObject.Find("WeightCountText").guiText.text = "Objects on weighing plate: " + iItemCount + "/3";
			
			if (iItemCount == 3)
			{
				L2DoorController.Open();
			}
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		if (other.name != "Plank")
		{
			iItemCount--;
			GameObject.Find("WeightCountText").guiText.text = "Objects on weighing plate: " + iItemCount + "/3";
			
			// The door closes only on the step from 3 to 2, so with 4 inside, one leaving keeps it
			// open.
			if (iItemCount == 2)
			{
				L2DoorController.Close();
			}
		}
	}
}
