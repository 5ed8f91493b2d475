// Stand-in for the game engine's UI module (UnityEngine.UI), which no machine here has: the two
// widgets that src/ uses, holding state only.
namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = "";
	}

	public class Image : Behaviour {
		float fill = 1f;

		/// <summary>
		/// Clamped to 0..1.
		/// </summary>
		public float fillAmount {
			get { return fill; }
			set { fill = System.Math.Clamp (value, 0f, 1f); }
		}
	}
}
