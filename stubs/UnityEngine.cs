// Stand-in for the Unity engine, which can't be had here: only the members that VehicleSelection
// calls and that its example reads, kept in memory; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour
	{
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	public class Transform
	{
		public Quaternion rotation;

		public Vector3 position;

		public GameObject gameObject;
	}

	public class GameObject
	{
		public bool activeSelf { get; private set; } = true;

		public Transform transform;

		public GameObject()
		{
			this.transform = new Transform { gameObject = this };
		}

		public void SetActive(bool value)
		{
			this.activeSelf = value;
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only, unlike Unity's PlayerPrefs, which persist between runs.
		/// </summary>
		private static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return PlayerPrefs.ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			PlayerPrefs.ints[key] = value;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; }

		public static void LoadLevel(string name)
		{
			// Only records the name; Unity would load that level, replacing the scene's objects.
			Application.loadedLevelName = name;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text
	{
		public string text;
	}
}
