// Stand-in for Unity's UI module (UnityEngine.UI) and ad module (UnityEngine.Advertisements), not
// Unity's code: a Text keeps its text and an Image its sprite; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; }
	}

	public class Image : Behaviour
	{
		public Sprite sprite { get; set; }
	}
}

namespace UnityEngine.Advertisements
{
	// Only the namespace is used by the game's scripts.
	internal static class Advertisement
	{
	}
}
