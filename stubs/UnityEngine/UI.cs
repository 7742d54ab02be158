// Stand-in for Unity's UI (UnityEngine.UI, UnityEngine.EventSystems): no screen here, so each part
// keeps its state and tells it in ToString.

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text { get; set; }

		public override string ToString()
		{
			return "Text \"" + text + "\"";
		}
	}

	public class Image : MonoBehaviour
	{
		public Sprite sprite { get; set; }

		public override string ToString()
		{
			return "Image sprite " + (sprite == null ? "none" : sprite.name);
		}
	}

	public class RawImage : MonoBehaviour
	{
		public Texture2D texture { get; set; }

		public override string ToString()
		{
			return "RawImage texture " + (texture == null ? "none" : texture.name);
		}
	}

	public class Toggle : MonoBehaviour
	{
		/// <summary>
		/// Setting isOn fires no onValueChanged here, unlike Unity.
		/// </summary>
		public bool isOn { get; set; }
		public bool interactable { get; set; } = true;

		public override string ToString()
		{
			return "Toggle isOn " + isOn + " interactable " + interactable;
		}
	}

	/// <summary>
	/// No onClick event in this stub, unlike Unity's Button.
	/// </summary>
	public class Button : MonoBehaviour
	{
	}

	public class InputField : MonoBehaviour
	{
		bool focused;

		public string text { get; set; }

		public void ActivateInputField()
		{
			focused = true;
		}

		public override string ToString()
		{
			return "InputField \"" + text + "\"" + (focused ? " focused" : "");
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
		public Vector2 position;
	}
}
