// Stand-in for Unity's UI package (UnityEngine.UI): the components and members that the scripts use.
namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite;
		public Material material;
		public float fillAmount = 1f;
	}

	public class Text : Component
	{
		public string text = string.Empty;
		public Color color;
	}

	public class Button : Component { }

	public class Slider : Component
	{
		public float value;
	}

	public class Scrollbar : Component
	{
		public float value;
	}
}
