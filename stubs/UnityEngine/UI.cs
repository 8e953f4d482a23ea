// Stand-in for Unity's UI, which can't be had here: the screen's texts, images and scrollbars.
namespace UnityEngine.UI {
	public class Text : Component {
		public string text = "";
	}
	public class Image : Component {
		public Sprite sprite;
	}
	public class Scrollbar : Component {
		public float size;
	}
}
