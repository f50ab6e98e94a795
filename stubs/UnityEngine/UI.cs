// Stand-in for Unity's UI components (namespace UnityEngine.UI): only the members that the scripts in src/ call.
using System;

namespace UnityEngine.UI {

	public sealed class Text : Component {
		public string text { get; set; }
	}

	public sealed class Image : Component {
		float relleno = 1f;

		public Sprite sprite { get; set; }

		// Kept within 0..1, as in Unity.
		public float fillAmount {
			get { return relleno; }
			set { relleno = Math.Clamp(value, 0f, 1f); }
		}
	}

	// The host's `click` command plays the button's part.
	public sealed class Button : Component {
	}
}
