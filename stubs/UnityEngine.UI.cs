// Plain stand-in for the few UnityEngine.UI members the game calls.
using System;

namespace UnityEngine.UI {

	public class Button : MonoBehaviour {
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		// Each copy gets its own listeners.
		internal override Component CopyTo(GameObject g)
		{
			Button b = (Button)base.CopyTo(g);
			b.onClick = new ButtonClickedEvent();
			return b;
		}

		public class ButtonClickedEvent {
			Action calls;

			public void AddListener(Action call)
			{
				calls += call;
			}

			public void Invoke()
			{
				if(calls != null) calls();
			}
		}
	}

	public class Image : MonoBehaviour {
		public Sprite sprite;
		public Color color;
		public RectTransform rectTransform { get { return (RectTransform)transform; } }
	}

	public class HorizontalLayoutGroup : MonoBehaviour {
		public float spacing;
	}
}
