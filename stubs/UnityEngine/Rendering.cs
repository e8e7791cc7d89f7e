// Engine stand-in (not Unity's code): renderers, text, cameras, textures and audio as plain data holders.
// Nothing is drawn or played; the scripts' settings are kept so that a test can read them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		public Color color = Color.white;
		public Texture2D mainTexture;
		public Material() { }
		public Dictionary<string, Vector2> textureOffsets = new Dictionary<string, Vector2>();
		public Material(Material source) { name = source.name; color = source.color; mainTexture = source.mainTexture; textureOffsets = new Dictionary<string, Vector2>(source.textureOffsets); }
		public void SetColor(string property, Color value) { color = value; }
		public Vector2 GetTextureOffset(string property) { Vector2 v; return textureOffsets.TryGetValue(property, out v) ? v : Vector2.zero; }
		public void SetTextureOffset(string property, Vector2 offset) { textureOffsets[property] = offset; }
	}

	public enum FilterMode { Point, Bilinear, Trilinear }

	public class Texture2D : Object
	{
		public int width, height;
		public FilterMode filterMode = FilterMode.Bilinear;
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public void SetPixel(int x, int y, Color c) { }
		public void Apply() { }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;
		[NonSerialized] bool ownMaterial;
		// Reading material gives this renderer its own copy, as the engine does.
		public Material material
		{
			get
			{
				if (!ownMaterial) { sharedMaterial = sharedMaterial == null ? new Material() : new Material(sharedMaterial); ownMaterial = true; }
				return sharedMaterial;
			}
			set { sharedMaterial = value; ownMaterial = true; }
		}
	}

	public class MeshRenderer : Renderer { }

	public class LineRenderer : Renderer
	{
		public Vector3[] positions = new Vector3[0];
		public void SetVertexCount(int count) { Array.Resize(ref positions, count); }
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
	}

	public class TrailRenderer : Renderer
	{
		public float time;
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public enum TransparencySortMode { Default, Perspective, Orthographic }

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public TransparencySortMode transparencySortMode;
		// An orthographic camera looking down z: the screen's centre shows the camera's position.
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			float unit = Screen.height / (2 * orthographicSize);
			return new Vector3((p.x - transform.position.x) * unit + Screen.width / 2f, (p.y - transform.position.y) * unit + Screen.height / 2f, p.z - transform.position.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float unit = Screen.height / (2 * orthographicSize);
			return new Vector3((p.x - Screen.width / 2f) / unit + transform.position.x, (p.y - Screen.height / 2f) / unit + transform.position.y, p.z + transform.position.z);
		}
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1, time;
		public bool isPlaying;
		public void Play() { isPlaying = true; time = 0; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}
}
