// Stand-in for the UnityEngine API (the game engine, which is not on NuGet): vectors, colours, rects,
// physics, audio, materials and immediate-mode GUI as the game's scripts use them. GUI and Gizmos
// keep what they drew in EngineHost.drawn instead of rendering it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 up { get { return new Vector2(0, 1); } }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static float Distance(Vector2 a, Vector2 b) { return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y)); }

		/// <summary>The unsigned angle in degrees, 0..180.</summary>
		public static float Angle(Vector2 from, Vector2 to)
		{
			double d = Math.Sqrt((from.x * from.x + from.y * from.y) * (to.x * to.x + to.y * to.y));
			return d < 1e-15 ? 0 : (float)(Math.Acos(Math.Clamp((from.x * to.x + from.y * to.y) / d, -1, 1)) * 180 / Math.PI);
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color blue { get { return new Color(0, 0, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f); } }
		public static Color magenta { get { return new Color(1, 0, 1); } }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public Vector2 center { get { return new Vector2(x + width / 2, y + height / 2); } }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
	}

	/// <summary>Only the rotation that GUIUtility.RotateAroundPivot puts on the GUI.</summary>
	public struct Matrix4x4
	{
		internal float angle;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;
		public static bool Button(Rect position, string text) { return EngineHost.click.HasValue && position.Contains(EngineHost.click.Value); }
		public static void Label(Rect position, string text, GUIStyle style) { EngineHost.drawn.Add("Label " + text); }
		public static void DrawTexture(Rect position, Texture2D image) { EngineHost.drawn.Add("Texture " + image.name + " rotated " + matrix.angle); }
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { GUI.matrix = new Matrix4x4 { angle = GUI.matrix.angle + angle }; }
	}

	public class GUIStyle { }

	public static class Gizmos
	{
		public static Color color;
		public static void DrawWireSphere(Vector3 center, float radius) { EngineHost.drawn.Add("WireSphere " + center + " " + radius); }
		public static void DrawLine(Vector3 from, Vector3 to) { EngineHost.drawn.Add("Line " + from + " " + to); }
	}

	public class Texture2D : Object { }

	public class Material : Object
	{
		Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public void SetColor(string name, Color color) { colors[name] = color; }
		public Color GetColor(string name) { return colors.TryGetValue(name, out Color c) ? c : new Color(); }
	}

	public class Light : Component { }

	public class GUITexture : Component
	{
		/// <summary>The texture's rect on the screen.</summary>
		public Rect pixelInset;
		public bool HitTest(Vector2 screenPosition) { return pixelInset.Contains(screenPosition); }
	}

	public class AudioClip : Object
	{
		public float length;
		public bool isReadyToPlay = true;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1;
		float playingUntil;
		public bool isPlaying { get { return Time.time < playingUntil; } }
		public void Play() { playingUntil = Time.time + clip.length; }
		public void PlayOneShot(AudioClip clip) { playingUntil = Math.Max(playingUntil, Time.time + clip.length); }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Joint : Component
	{
		public Rigidbody connectedBody;
		public Vector3 anchor, connectedAnchor;
	}

	/// <summary>A box of the given size around the object's position.</summary>
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);

		/// <summary>The distance along the ray to the box, or -1 for a miss or a ray that starts inside.</summary>
		internal float Enter(Vector3 origin, Vector3 direction)
		{
			Vector3 c = transform.position;
			float n = direction.magnitude, near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] o = { origin.x, origin.y, origin.z }, d = { direction.x / n, direction.y / n, direction.z / n };
			float[] lo = { c.x - size.x / 2, c.y - size.y / 2, c.z - size.z / 2 }, hi = { c.x + size.x / 2, c.y + size.y / 2, c.z + size.z / 2 };
			for (int i = 0; i < 3; i++) {
				if (d[i] == 0) {
					if (o[i] < lo[i] || o[i] > hi[i])
						return -1;
					continue;
				}
				float a = (lo[i] - o[i]) / d[i], b = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(a, b));
				far = Math.Min(far, Math.Max(a, b));
			}
			return near <= far && near > 0 ? near : -1;
		}
	}

	/// <summary>Made by the host for OnCollisionEnter/Exit.</summary>
	public class Collision
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		/// <summary>The nearest collider box that the ray enters within maxDistance.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			foreach (Collider c in EngineHost.Components().OfType<Collider>()) {
				float distance = c.Enter(origin, direction);
				if (distance >= 0 && distance <= maxDistance) {
					maxDistance = distance;
					hitInfo.transform = c.transform;
				}
			}
			return hitInfo.transform;
		}
	}

	public struct LayerMask
	{
		static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Vehicles" };
		public static string LayerToName(int layer) { return layer >= 0 && layer < names.Length ? names[layer] : ""; }
	}
}
