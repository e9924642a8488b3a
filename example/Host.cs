// The example host: does the engine host's part for the game's scripts. It loads scene 0, then
// reads commands, one a line, from standard input or from the file named as its argument.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// The seconds of one frame.
	/// </summary>
	public const float fFrame = 1.0f / 60.0f;

	static void Main(string[] args)
	{
		TextReader oInput = args.Length > 0 ? File.OpenText(args[0]) : Console.In;
		Start();
		string sLine;
		while ((sLine = oInput.ReadLine()) != null)
		{
			if (!Execute(sLine))
				return;
		}
	}

	/// <summary>
	/// Starts the game at scene 0, as the player does.
	/// </summary>
	public static void Start()
	{
		Engine.Start(Scenes.Build);
	}

	/// <summary>
	/// Runs one command; false once the game has quit.
	/// </summary>
	public static bool Execute(string sLine)
	{
		string[] aWords = sLine.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (aWords.Length == 0 || aWords[0].StartsWith("#"))
			return true;
		string sRest = sLine.Trim().Substring(aWords[0].Length).Trim();
		float fSeconds;
		KeyCode eKey;
		if (aWords[0] == "run" && float.TryParse(sRest, NumberStyles.Float, CultureInfo.InvariantCulture, out fSeconds))
		{
			for (int i = Mathf.FloorToInt(fSeconds / fFrame + 0.5f); i > 0 && !Engine.quit; --i)
				Engine.RunFrame(fFrame);
		}
		else if (aWords[0] == "key" && Enum.TryParse(sRest, out eKey))
		{
			Engine.PressKey(eKey);
			Engine.RunFrame(fFrame);
		}
		else if (aWords[0] == "click" && sRest.Length > 0)
		{
			Engine.Click(sRest);
			Engine.RunFrame(fFrame);
		}
		else if (aWords[0] == "move" && aWords.Length >= 5)
		{
			Move(aWords);
		}
		else if ((aWords[0] == "enter" || aWords[0] == "exit") && aWords.Length >= 3)
		{
			GameObject oFirst = Find(aWords[1]);
			GameObject oSecond = Find(string.Join(" ", aWords, 2, aWords.Length - 2));
			if (oFirst != null && oSecond != null)
				Engine.SendTrigger(aWords[0] == "enter", oFirst, oSecond);
		}
		else if (aWords[0] == "show")
		{
			Show(sRest);
		}
		else
		{
			Console.WriteLine("error: unknown command: " + sLine.Trim());
		}

		if (Engine.quit)
		{
			Console.WriteLine("quit");
			return false;
		}
		return true;
	}

	/// <summary>
	/// move NAME X Y Z: puts the object there, as the player's walking would.
	/// </summary>
	static void Move(string[] aWords)
	{
		int iName = aWords.Length - 3;
		float[] aPosition = new float[3];
		for (int i = 0; i < 3; ++i)
		{
			if (!float.TryParse(aWords[iName + i], NumberStyles.Float, CultureInfo.InvariantCulture, out aPosition[i]))
			{
				Console.WriteLine("error: not a number: " + aWords[iName + i]);
				return;
			}
		}
		GameObject oObject = Find(string.Join(" ", aWords, 1, iName - 1));
		if (oObject != null)
			oObject.transform.position = new Vector3(aPosition[0], aPosition[1], aPosition[2]);
	}

	static GameObject Find(string sName)
	{
		GameObject oObject = GameObject.Find(sName);
		if (oObject == null)
			Console.WriteLine("error: no object: " + sName);
		return oObject;
	}

	/// <summary>
	/// Prints the scene, the texts drawn last frame and a line an object (only NAME's where given).
	/// </summary>
	static void Show(string sName)
	{
		Console.WriteLine("scene " + Application.loadedLevel);
		Console.WriteLine(("gui: " + string.Join(" | ", Engine.drawn)).Replace("\n", "\\n"));
		bool bFound = false;
		foreach (GameObject oObject in Engine.objects)
		{
			if (sName.Length == 0 || oObject.name == sName)
			{
				Console.WriteLine(Describe(oObject).Replace("\n", "\\n"));
				bFound = true;
			}
		}
		if (!bFound && sName.Length > 0)
			Console.WriteLine("error: no object: " + sName);
	}

	static string Describe(GameObject oObject)
	{
		Transform oTransform = oObject.transform;
		string sLine = oObject.name + " pos " + Triple(oTransform.position, 2) + " rot " + Triple(oTransform.eulerAngles, 1);
		if (oTransform.parent != null)
			sLine += " parent " + oTransform.parent.name;
		if (!oObject.activeSelf)
			sLine += " inactive";
		foreach (Component oComponent in oObject.GetComponents<Component>())
		{
			string sPart = Describe(oComponent);
			if (sPart != null)
				sLine += " | " + sPart;
		}
		return sLine;
	}

	/// <summary>
	/// How a component shows; null for the collider, which shows nothing.
	/// </summary>
	static string Describe(Component oComponent)
	{
		if (oComponent is GUIText oText)
			return "GUIText \"" + oText.text + "\"";
		if (oComponent is GUITexture oTexture)
			return "GUITexture " + Colour(oTexture.color);
		if (oComponent is Light oLight)
			return "Light " + Colour(oLight.color) + " intensity " + Number(oLight.intensity, 2);
		if (oComponent is Renderer oRenderer)
		{
			Texture oMain = oRenderer.material.GetTexture("_MainTex");
			return "Renderer " + Colour(oRenderer.material.color) + " texture " + (oMain == null ? "none" : oMain.name);
		}
		if (oComponent is AudioSource oAudio)
			return "AudioSource " + (oAudio.isPlaying ? "playing" : "stopped");
		if (oComponent is Rigidbody oBody)
			return "Rigidbody " + oBody.constraints;
		if (oComponent is MonoBehaviour oScript)
			return oScript.GetType().Name + (oScript.enabled ? string.Empty : " off");
		return null;
	}

	static string Triple(Vector3 v, int iDecimals)
	{
		return "(" + Number(v.x, iDecimals) + ", " + Number(v.y, iDecimals) + ", " + Number(v.z, iDecimals) + ")";
	}

	static string Colour(Color c)
	{
		return "(" + Number(c.r, 2) + ", " + Number(c.g, 2) + ", " + Number(c.b, 2) + ", " + Number(c.a, 2) + ")";
	}

	/// <summary>
	/// Rounded, with no minus sign on a zero.
	/// </summary>
	static string Number(float f, int iDecimals)
	{
		return (Math.Round(f, iDecimals) + 0.0).ToString("F" + iDecimals, CultureInfo.InvariantCulture);
	}
}
