// The program's start: builds the scene's objects as the engine would, sends Awake and Start, and delivers clicks typed on standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Scene {

	public GameObject root = new GameObject("Scene");

	/// <summary>
	/// All references are assigned before Awake and Start are broadcast at the end, so those
	/// methods already find them set.
	/// </summary>
	public Scene()
	{
		GameController gc = root.AddComponent<GameController>();
		gc.ModelGroup = Add("ModelGroup", root, typeof(ModelController));
		ModelController mc = gc.ModelGroup.GetComponent<ModelController>();
		mc._boy = Add("boy", gc.ModelGroup, typeof(BoyClick));
		mc._girl = Add("girl", gc.ModelGroup, typeof(BoyClick));
		gc.CatGroupBOY = CatGroup("CatGroupBOY", out gc.GroupPanelB);
		gc.CatGroupGIRL = CatGroup("CatGroupGIRL", out gc.GroupPanelG);
		gc.ArrowPanel = Add("ArrowPanel", root);
		AddButton("Next", gc.ArrowPanel, gc.next);
		AddButton("Previous", gc.ArrowPanel, gc.previous);
		gc.UIPanel = Add("UIPanel", root);
		AddButton("Button", gc.UIPanel, gc.back);
		AddButton("PhotoButton", gc.UIPanel, gc.onScrnShot);
		AddButton("RevertButton", gc.UIPanel, gc.restart);
		gc.Tap = Add("Tap", root);
		// Hidden from the start; Shown skips inactive objects, so neither panel is listed or
		// clickable until game code activates it.
		gc.ArrowPanel.SetActive(false);
		gc.UIPanel.SetActive(false);
		// BroadcastMessage here ignores whether objects are active, so the hidden category groups
		// get Awake and Start too.
		root.BroadcastMessage("Awake");
		root.BroadcastMessage("Start");
	}

	// A hidden group holding a strip of category buttons and the two arrows that scroll it.
	GameObject CatGroup(string name, out GameObject strip)
	{
		GameObject group = Add(name, root);
		// Passing RectTransform makes it the strip's transform; its height of 300 is the limit the
		// tests expect the arrows to scroll to.
		strip = Add("strip", group, typeof(RectTransform), typeof(CategoryController), typeof(HorizontalLayoutGroup));
		strip.GetComponent<RectTransform>().sizeDelta = new Vector2(100, 300);
		strip.GetComponent<HorizontalLayoutGroup>().spacing = 10;
		CategoryController cc = strip.GetComponent<CategoryController>();
		// The template has no parent, so it is never listed; its height of 90 plus the spacing of
		// 10 gives the 100 that one arrow click moves the strip.
		cc.sbutton = new GameObject("sbutton", typeof(RectTransform), typeof(Button), typeof(Image)).GetComponent<Button>();
		cc.sbutton.GetComponent<RectTransform>().sizeDelta = new Vector2(100, 90);
		// Each lambda captures its own cc, so each group's arrows scroll only its own strip.
		cc.Left = AddButton("Left", group, () => cc.arrowClick("left")).GetComponent<Image>();
		cc.Right = AddButton("Right", group, () => cc.arrowClick("right")).GetComponent<Image>();
		group.SetActive(false);
		return group;
	}

	static GameObject AddButton(string name, GameObject parent, Action click)
	{
		GameObject b = Add(name, parent, typeof(RectTransform), typeof(Button), typeof(Image));
		b.GetComponent<Button>().onClick.AddListener(click);
		return b;
	}

	static GameObject Add(string name, GameObject parent, params Type[] components)
	{
		GameObject g = new GameObject(name, components);
		g.transform.SetParent(parent.transform, false);
		return g;
	}

	// The active objects under t, each with its depth.
	static IEnumerable<(GameObject, int)> Shown(Transform t, int depth)
	{
		// Skipping an inactive object also skips its subtree, so every object yielded is active
		// all the way up to root.
		for(int i = 0; i < t.childCount; i++)
		{
			GameObject g = t.GetChild(i).gameObject;
			if(!g.activeSelf) continue;
			yield return (g, depth);
			foreach(var d in Shown(g.transform, depth + 1)) yield return d;
		}
	}

	// Clicks the active object of that name as a tap would, and returns the screen after it.
	public string Click(string name)
	{
		// Left and Right exist in both category groups; the first shown match in depth-first order
		// wins.
		GameObject g = Shown(root.transform, 0).Select(s => s.Item1).FirstOrDefault(s => s.name == name);
		if(g == null) return "Nothing by the name " + name + " is on screen\n";
		// Anything without a Button, such as a figure, gets OnMouseDown sent to it and its
		// descendants.
		if(g.GetComponent<Button>() != null) g.GetComponent<Button>().onClick.Invoke();
		else g.BroadcastMessage("OnMouseDown");
		return Screen();
	}

	public string Screen()
	{
		// Two spaces per level: a button under UIPanel prints as two spaces and then Button.
		return string.Concat(Shown(root.transform, 0).Select(s => new string(' ', 2 * s.Item2) + s.Item1.name + Picture(s.Item1) + "\n"));
	}

	static string Picture(GameObject g)
	{
		Sprite sprite = g.GetComponent<SpriteRenderer>() != null ? g.GetComponent<SpriteRenderer>().sprite : g.GetComponent<Image>() != null ? g.GetComponent<Image>().sprite : null;
		return sprite != null ? " (" + sprite.name + ")" : "";
	}

	public static void Main()
	{
		Scene scene = new Scene();
		Console.Write(scene.Screen());
		string line;
		while((line = Console.ReadLine()) != null) Console.Write(scene.Click(line.Trim()));
	}
}
