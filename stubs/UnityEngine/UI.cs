// Stand-in for Unity's UI package (UnityEngine.UI): the widgets keep the values that the scripts
// and the host set; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public float fillAmount = 1;
	}

	/// <summary>
	/// The value is kept within minValue..maxValue.
	/// </summary>
	public class Slider : Behaviour
	{
		public float minValue = 0;
		public float maxValue = 1;
		float Value;

		public float value {
			get { return Value; }
			set { Value = Mathf.Clamp (value, minValue, maxValue); }
		}
	}

	/// <summary>
	/// The value is kept within 0..1.
	/// </summary>
	public class Scrollbar : Behaviour
	{
		float Value;

		public float value {
			get { return Value; }
			set { Value = Mathf.Clamp (value, 0, 1); }
		}
	}
}
