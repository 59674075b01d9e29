// Stand-in for the Unity engine, which is not rebuilt here: only the members that DravaLia's scripts call,
// a scene to put objects in, and the frame loop (Engine.Step) that calls the scripts as the engine does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		private bool m_bDestroyed;

		/// <summary>
		/// False once the object is destroyed, as the engine's objects read.
		/// </summary>
		public static implicit operator bool(Object a_Obj)
		{
			return !ReferenceEquals(a_Obj, null) && !a_Obj.m_bDestroyed;
		}

		/// <summary>
		/// Takes a game object out of the scene: it gets no more calls.
		/// </summary>
		public static void Destroy(Object a_Obj)
		{
			// Takes effect at once; Unity delays destruction until after the current frame's
			// updates.
			a_Obj.m_bDestroyed = true;
			GameObject.s_Scene.Remove(a_Obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> s_Scene = new List<GameObject>();

		internal readonly List<Component> m_Components = new List<Component>();

		public readonly Transform transform;

		public GameObject()
		{
			transform = AddComponent<Transform>();
			s_Scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T Added = new T();
			Added.gameObject = this;
			m_Components.Add(Added);
			return Added;
		}

		public T GetComponent<T>() where T : Component
		{
			return m_Components.OfType<T>().FirstOrDefault();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
	}

	public class MonoBehaviour : Component
	{
		internal bool m_bStarted;
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class SpriteRenderer : Component
	{
		public Color color;
	}

	public class Rigidbody2D : Component
	{
		public float mass;
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class AudioClip : Object
	{
		/// <summary>
		/// Length in seconds.
		/// </summary>
		public float length;

		public bool isReadyToPlay;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		private int m_iEndFrame;

		public bool isPlaying { get { return Time.frameCount < m_iEndFrame; } }

		public void Play()
		{
			m_iEndFrame = Time.frameCount + (int)Math.Round(clip.length * Time.c_iFramesPerSecond);
		}
	}

	public struct Vector2
	{
		public static readonly Vector2 zero = new Vector2(0, 0);

		public float x;

		public float y;

		public Vector2(float a_fX, float a_fY)
		{
			x = a_fX;
			y = a_fY;
		}

		public static Vector2 Lerp(Vector2 a_From, Vector2 a_To, float a_fT)
		{
			// Unity clamps t to 0..1; this stub does not.
			return new Vector2(a_From.x + (a_To.x - a_From.x) * a_fT, a_From.y + (a_To.y - a_From.y) * a_fT);
		}

		public static implicit operator Vector2(Vector3 a_Vector)
		{
			return new Vector2(a_Vector.x, a_Vector.y);
		}

		public static implicit operator Vector3(Vector2 a_Vector)
		{
			return new Vector3(a_Vector.x, a_Vector.y, 0);
		}
	}

	public struct Vector3
	{
		public static readonly Vector3 zero = new Vector3(0, 0, 0);

		public float x;

		public float y;

		public float z;

		public Vector3(float a_fX, float a_fY, float a_fZ)
		{
			x = a_fX;
			y = a_fY;
			z = a_fZ;
		}
	}

	public struct Color
	{
		public float r;

		public float g;

		public float b;

		public float a;

		public Color(float a_fR, float a_fG, float a_fB, float a_fA)
		{
			r = a_fR;
			g = a_fG;
			b = a_fB;
			a = a_fA;
		}
	}

	public static class Time
	{
		internal const int c_iFramesPerSecond = 60;

		internal static double s_dTime;

		public static int frameCount { get; internal set; }

		public static float time { get { return (float)s_dTime; } }

		public static float deltaTime { get; internal set; } = 1.0f / c_iFramesPerSecond;
	}

	public static class Debug
	{
		public static void Log(object a_Message)
		{
			Console.WriteLine(a_Message);
		}
	}

	/// <summary>
	/// The engine's frame loop.
	/// </summary>
	public static class Engine
	{
		/// <summary>
		/// Runs frames at a frame rate: each script of each object still in the scene gets Start once before its first frame, then FixedUpdate and Update.
		/// </summary>
		public static void Step(int a_iFrames = 1, int a_iFramesPerSecond = Time.c_iFramesPerSecond)
		{
			for (int iFrame = 0; iFrame < a_iFrames; iFrame++)
			{
				Time.frameCount++;
				Time.deltaTime = 1.0f / a_iFramesPerSecond;
				Time.s_dTime += 1.0 / a_iFramesPerSecond;
				foreach (MonoBehaviour Script in GameObject.s_Scene.SelectMany(a_Object => a_Object.m_Components).OfType<MonoBehaviour>().ToArray())
				{
					if (!Script.m_bStarted)
					{
						Script.m_bStarted = true;
						Call(Script, "Start");
					}
					// Here FixedUpdate runs exactly once a frame; Unity runs it on a fixed
					// timestep, zero or more times a frame.
					Call(Script, "FixedUpdate");
					Call(Script, "Update");
				}
			}
		}

		private static void Call(MonoBehaviour a_Script, string a_sMethod)
		{
			if (a_Script.gameObject)
			{
				MethodInfo Method = a_Script.GetType().GetMethod(a_sMethod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (Method != null)
				{
					Method.Invoke(a_Script, null);
				}
			}
		}
	}
}
