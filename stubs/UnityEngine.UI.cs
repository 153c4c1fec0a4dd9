// Stand-in for the UnityEngine.UI text label that scoreManageer writes to; nothing is drawn.
namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}
}
