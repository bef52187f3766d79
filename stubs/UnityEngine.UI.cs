// Stand-in for the Unity engine's UI components (UnityEngine.UI): a Text that holds its string and
// an Image that holds its fill amount, kept within 0..1. Nothing is drawn.
using System;

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text = "";
	}

	public class Image : Behaviour {
		float fill = 1;
		public float fillAmount { get { return fill; } set { fill = Math.Clamp(value, 0, 1); } }
	}
}
