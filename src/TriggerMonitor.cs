/*
 * Turns one computer screen's spotlight and point light green while any body is on this button,
 * and red once the last one leaves. The pair of lights comes from the button object's name, and
 * GuiCountdown treats both screen spotlights being green as the level win.
 */
using UnityEngine;

public class TriggerMonitor : MonoBehaviour {

	public string sMonitorName;
	// How many bodies are on the button.
	private int iOccupants;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter (Collider other)
	{
	    // The count rises before the name check, so every entry is counted. Each entry also sets
	    // the lights green again, even if they already are.
	    iOccupants++;
	    gameObject.audio.Play();
	    
	    string sSpotlight = string.Empty;
	    string sPointLight = string.Empty;
		
		
	    if( gameObject.name == "RightComputerControlButton" )
	    {
		    sSpotlight = "RScreenSpotlight";
		    sPointLight = "RScreenPointlight";
	    }
	    else if( gameObject.name == "LeftComputerControlButton" )
	    {
		    sSpotlight = "LScreenSpotlight";
		    sPointLight = "LScreenPointlight";
	    }
	    else
	    {
		    Debug.LogError("UNKNOWN SPOTLIGHT TRIGGER");
		    return;
	    }
	    
	    // The lights are looked up by name on each entry and are not cached.
	    GameObject spotlight = GameObject.Find( sSpotlight );
        GameObject pointLight = GameObject.Find( sPointLight );
		
        if( pointLight == null )
        {
            Debug.Log("NULL POINT LIGHT FOR: "+sPointLight);
        }
		
	    spotlight.light.color = Color.green;
	    pointLight.light.color = Color.green;
	}
	
	
	void OnTriggerExit (Collider other)
	{
		// The lights stay green while another body is still on the button.
		iOccupants--;
		if( iOccupants > 0 )
			return;
		
		string sSpotlight = string.Empty;
		string sPointLight = string.Empty;
		
		
		if( gameObject.name == "RightComputerControlButton" )
		{
			sSpotlight = "RScreenSpotlight";
			sPointLight = "RScreenPointlight";
		}
		else if( gameObject.name == "LeftComputerControlButton" )
		{
			sSpotlight = "LScreenSpotlight";
			sPointLight = "LScreenPointlight";
		}
		else
		{
			Debug.LogError("UNKNOWN SPOTLIGHT TRIGGER");
			return;
		}
		
		GameObject spotlight = GameObject.Find( sSpotlight );
        GameObject pointLight = GameObject.Find(sPointLight);
		
		spotlight.light.color = Color.red;
        pointLight.light.color = Color.red;
	}
	
	/// <summary>
	/// Sets all four screen lights red at once and leaves the occupancy count unchanged.
	/// </summary>
	void Reset()
	{
		GameObject spotlight;

		spotlight = GameObject.Find("RScreenSpotlight");
		spotlight.light.color = Color.red;
		
		spotlight = GameObject.Find("LScreenSpotlight");
		spotlight.light.color = Color.red;
		
		spotlight = GameObject.Find("RScreenPointlight");
		spotlight.light.color = Color.red;
		
		spotlight = GameObject.Find("LScreenPointlight");
		spotlight.light.color = Color.red;
	}
	
}
