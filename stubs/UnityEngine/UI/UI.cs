// Stand-in for Unity's UI (UnityEngine.UI): a text and an image that hold their state.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; } = "";
	}

	public class Image : Behaviour { }
}
