// Stand-in for the Unity engine (not Unity): the built-in components that the game's scripts
// read and set. Nothing is drawn or heard: sprites, sounds and particles only keep their state.
using System;

namespace UnityEngine
{
	/// <summary>A blank placeholder: a sprite is only its name here.</summary>
	public sealed class Sprite : Object
	{
	}

	public sealed class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		internal override Component Copy()
		{
			var copy = (Renderer)base.Copy();
			copy.material = new Material { color = material.color };
			return copy;
		}
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
		public int sortingOrder;
	}

	public sealed class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public sealed class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	/// <summary>A box of its size round its object's position, tested in x and y.</summary>
	public sealed class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public enum ForceMode { Force, Impulse }

	/// <summary>Mass 1: a force changes the velocity, at once (Impulse) or over one frame (Force).</summary>
	public sealed class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public bool useGravity = true;
		public bool isKinematic;

		public void AddForce(Vector3 force)
		{
			velocity = velocity + force * Time.deltaTime;
		}

		public void AddForce(float x, float y, float z, ForceMode mode)
		{
			var force = new Vector3(x, y, z);
			velocity = velocity + (mode == ForceMode.Impulse ? force : force * Time.deltaTime);
		}

		public void AddTorque(float x, float y, float z)
		{
			angularVelocity = angularVelocity + new Vector3(x, y, z) * Time.deltaTime;
		}
	}

	/// <summary>Orthographic, 5 world units from centre to top, at (0, 0, -10), on a 720 x 1280 screen.</summary>
	public sealed class Camera : Behaviour
	{
		const float Size = 5f, Z = -10f;
		public static Camera main { get; } = new Camera();

		static float Unit { get { return Size / (Screen.height / 2f); } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			return new Vector3((p.x - Screen.width / 2f) * Unit, (p.y - Screen.height / 2f) * Unit, Z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			return new Vector3(p.x / Unit + Screen.width / 2f, p.y / Unit + Screen.height / 2f, p.z - Z);
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent)
		{
		}
	}
}

namespace UnityEngine.UI
{
	public sealed class Text : Behaviour
	{
		public string text = "";
	}

	public sealed class Image : Behaviour
	{
		public float fillAmount = 1f;
	}

	public sealed class ScrollRect : Behaviour
	{
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
	}

	public interface IPointerDownHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}
}
