// Small replacement for LeanTween: with no frames here, a tween lands on its end value at once.
using UnityEngine;
using UnityEngine.UI;

public enum LeanTweenType { linear, easeOutQuad }

public class LTDescr {
	public LTDescr setEase(LeanTweenType ease)
	{
		return this;
	}
}

public static class LeanTween {
	public static LTDescr color(RectTransform rt, Color to, float time)
	{
		rt.GetComponent<Image>().color = to;
		return new LTDescr();
	}

	public static LTDescr move(RectTransform rt, Vector3 to, float time)
	{
		rt.localPosition = to;
		return new LTDescr();
	}
}
