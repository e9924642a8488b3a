// A stand-in for the Unity engine: the frame loop, scene loading and the engine's static classes
// (Time, Input, GUI, Screen, Application, Resources, Debug). The host drives it through Engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The engine's part: holds the loaded scene, runs frames and delivers the host's keys, clicks
	/// and trigger messages.
	/// </summary>
	public static class Engine
	{
		internal static List<GameObject> lObjects = new List<GameObject>();
		internal static int iPendingLevel = -1;
		internal static bool bQuit;

		private static Action<int> aBuildScene;

		/// <summary>
		/// The loaded scene's objects, in creation order.
		/// </summary>
		public static IList<GameObject> objects { get { return lObjects.AsReadOnly(); } }

		/// <summary>
		/// The texts GUI.Box and GUI.Button drew in the last frame.
		/// </summary>
		public static IList<string> drawn { get { return GUI.lDrawn.AsReadOnly(); } }

		/// <summary>
		/// True once a script has called Application.Quit.
		/// </summary>
		public static bool quit { get { return bQuit; } }

		/// <summary>
		/// Starts the game as the player does: time runs at its normal scale and scene 0 is built
		/// with the host's layouts.
		/// </summary>
		public static void Start(Action<int> buildScene)
		{
			aBuildScene = buildScene;
			Time.timeScale = 1.0f;
			bQuit = false;
			Input.eKeyDown = null;
			GUI.sClicked = null;
			GUI.lDrawn.Clear();
			LoadNow(0);
		}

		private static void LoadNow(int iLevel)
		{
			iPendingLevel = -1;
			lObjects.Clear();
			Application.loadedLevel = iLevel;
			aBuildScene(iLevel);
		}

		/// <summary>
		/// The key counts as pressed in the next frame.
		/// </summary>
		public static void PressKey(KeyCode key)
		{
			Input.eKeyDown = key;
		}

		/// <summary>
		/// The button with this text counts as clicked in the next frame.
		/// </summary>
		public static void Click(string text)
		{
			GUI.sClicked = text;
		}

		/// <summary>
		/// Runs one frame: Start where a behaviour has not started yet, then Update, then OnGUI, on
		/// every enabled behaviour of every active object; a scene asked for is swapped in at the
		/// end.
		/// </summary>
		public static void RunFrame(float seconds)
		{
			Time.unscaledDeltaTime = seconds;
			Time.deltaTime = seconds * Time.timeScale;
			List<MonoBehaviour> lScripts = new List<MonoBehaviour>();
			foreach (GameObject oObject in lObjects)
			{
				lScripts.AddRange(oObject.GetComponents<MonoBehaviour>());
			}

			foreach (MonoBehaviour oScript in lScripts)
			{
				if (Live(oScript) && !oScript.bStarted)
				{
					oScript.bStarted = true;
					Send(oScript, "Start", null);
				}
			}
			foreach (MonoBehaviour oScript in lScripts)
			{
				if (Live(oScript))
					Send(oScript, "Update", null);
			}
			GUI.lDrawn.Clear();
			foreach (MonoBehaviour oScript in lScripts)
			{
				if (Live(oScript))
					Send(oScript, "OnGUI", null);
			}

			Input.eKeyDown = null;
			GUI.sClicked = null;
			if (iPendingLevel >= 0)
				LoadNow(iPendingLevel);
		}

		/// <summary>
		/// Sends OnTriggerEnter (enter true) or OnTriggerExit to the behaviours of both objects, each
		/// given the other's collider.
		/// </summary>
		public static void SendTrigger(bool enter, GameObject first, GameObject second)
		{
			string sMessage = enter ? "OnTriggerEnter" : "OnTriggerExit";
			foreach (MonoBehaviour oScript in first.GetComponents<MonoBehaviour>())
			{
				Send(oScript, sMessage, second.GetComponent<Collider>());
			}
			foreach (MonoBehaviour oScript in second.GetComponents<MonoBehaviour>())
			{
				Send(oScript, sMessage, first.GetComponent<Collider>());
			}
		}

		private static bool Live(MonoBehaviour oScript)
		{
			return oScript.enabled && oScript.gameObject.activeSelf;
		}

		/// <summary>
		/// Calls the script's own method of that name, private or not: without parameters, or with
		/// the collider where one is given.
		/// </summary>
		private static void Send(MonoBehaviour oScript, string sMethod, Collider oOther)
		{
			Type[] aTypes = sMethod.StartsWith("OnTrigger") ? new Type[] { typeof(Collider) } : Type.EmptyTypes;
			MethodInfo oMethod = oScript.GetType().GetMethod(sMethod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, aTypes, null);
			if (oMethod != null)
				oMethod.Invoke(oScript, BindingFlags.DoNotWrapExceptions, null, aTypes.Length == 0 ? null : new object[] { oOther }, null);
		}
	}

	public static class Time
	{
		/// <summary>
		/// The frame's seconds times timeScale, fixed at the frame's start.
		/// </summary>
		public static float deltaTime { get; internal set; }

		/// <summary>
		/// The frame's seconds, whatever timeScale is.
		/// </summary>
		public static float unscaledDeltaTime { get; internal set; }

		/// <summary>
		/// Global; keeps its value across scene loads.
		/// </summary>
		public static float timeScale { get; set; }
	}

	public enum KeyCode
	{
		Escape = 27,
	}

	public static class Input
	{
		internal static KeyCode? eKeyDown;

		/// <summary>
		/// True only in the frame after the host pressed the key.
		/// </summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return eKeyDown == key;
		}
	}

	public static class GUI
	{
		internal static List<string> lDrawn = new List<string>();
		internal static string sClicked;

		public static void Box(Rect position, string text)
		{
			lDrawn.Add(text);
		}

		/// <summary>
		/// Draws the button; true in the frame after the host clicked a button with this text.
		/// </summary>
		public static bool Button(Rect position, string text)
		{
			lDrawn.Add(text);
			return text == sClicked;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// The host's window width in pixels.
		/// </summary>
		public static int width { get { return 800; } }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// The scene is swapped at the end of the frame; static fields keep their values.
		/// </summary>
		public static void LoadLevel(int index)
		{
			Engine.iPendingLevel = index;
		}

		public static void Quit()
		{
			Engine.bQuit = true;
		}
	}

	public static class Resources
	{
		/// <summary>
		/// A texture named after the file of that name in the Resources folder beside the program,
		/// else null.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			string sFolder = Path.Combine(AppContext.BaseDirectory, "Resources");
			if (!Directory.Exists(sFolder) || Directory.GetFiles(sFolder, path + ".*").Length == 0)
				return null;
			Texture oTexture = new Texture();
			oTexture.name = path;
			return oTexture;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine("log: " + message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("error: " + message);
		}
	}
}
