using UnityEngine;

/// <summary>
/// Raises the water by one unit every three seconds of scaled time.
/// </summary>
public class L5RisingWater : MonoBehaviour {

	static float fWaterLevel;

	// Reset the water level
	static bool bReset;

	void Start () {
		fWaterLevel = this.gameObject.transform.position.y;
		bReset = false;
	}
	
	void Update () {
		if (bReset)
		{
			// The reset puts the water back at its start height.
			Vector3 vWater = GameObject.Find("Water").transform.position;
			GameObject.Find("Water").transform.position = new Vector3(vWater.x, fWaterLevel, vWater.z);
			bReset = false;
		}

		GameObject.Find("Water").transform.Translate(new Vector3(0, Time.deltaTime/3, 0));
	}

	public static void Reset()
	{
		bReset = true;
	}
}
