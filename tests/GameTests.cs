// Tests of each job, driven through the example's scene and click as typed input drives them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests {

	/// <summary>
	/// xUnit builds a new instance for every test, so each one starts from a freshly made scene.
	/// </summary>
	Scene scene = new Scene();

	/// <summary>
	/// Follows the path one child name at a time, whether shown or hidden; a name that is not found
	/// makes the next step throw rather than return null.
	/// </summary>
	GameObject Get(string path)
	{
		Transform t = scene.root.transform;
		foreach(string n in path.Split('/')) t = t.FindChild(n);
		return t.gameObject;
	}

	IEnumerable<GameObject> Children(string path)
	{
		Transform t = Get(path).transform;
		return Enumerable.Range(0, t.childCount).Select(i => t.GetChild(i).gameObject);
	}

	[Theory]
	[InlineData("girl", "dress pants shoes top acc skirt")]
	[InlineData("boy", "pants shoes top acc")]
	public void StartMakesEachCategorysButtonAndHiddenGarment(string pers, string categories)
	{
		string[] c = categories.Split(' ');
		Assert.Equal(c.Select(n => n + "_category"), Children("CatGroup" + pers.ToUpper() + "/strip").Select(b => b.name));
		Assert.Equal(c.Select(n => "button_" + n), Children("CatGroup" + pers.ToUpper() + "/strip").Select(b => b.GetComponent<Image>().sprite.name));
		// Only hidden children of the figure are compared; each should be named like
		// girl_dress_model, show its first sprite, dress_1, and sit on the sorting layer named
		// after the figure.
		Assert.Equal(c.Select(n => pers + "_" + n + "_model " + n + "_1 " + pers), Children("ModelGroup/" + pers).Where(g => !g.activeSelf)
			.Select(g => g.name + " " + g.GetComponent<SpriteRenderer>().sprite.name + " " + g.GetComponent<SpriteRenderer>().sortingLayerName));
	}

	[Theory]
	[InlineData("girl", "boy")]
	[InlineData("boy", "girl")]
	public void ChoosingAFigureShowsItsStripAndButtons(string pers, string other)
	{
		scene.Click(pers);
		Assert.True(Get("CatGroup" + pers.ToUpper()).activeSelf && Get("UIPanel").activeSelf && Get("UIPanel/Button").activeSelf && Get("UIPanel/RevertButton").activeSelf);
		Assert.False(Get("CatGroup" + other.ToUpper()).activeSelf || Get("ModelGroup/" + other).activeSelf || Get("UIPanel/PhotoButton").activeSelf || Get("Tap").activeSelf);
		Assert.Equal(2.8f, Get("ModelGroup/" + pers).transform.localPosition.x);
	}

	[Fact]
	public void ACategoryButtonPutsItsGarmentOnAndAgainTakesItOff()
	{
		scene.Click("girl");
		scene.Click("top_category");
		// activeInHierarchy also requires the figure and ModelGroup to be active, so this checks
		// that the garment can really be seen.
		Assert.True(Get("ModelGroup/girl/girl_top_model").activeInHierarchy && Get("ArrowPanel").activeSelf);
		Assert.Equal("top_1", Get("ModelGroup/girl/girl_top_model").GetComponent<SpriteRenderer>().sprite.name);
		scene.Click("top_category");
		Assert.False(Get("ModelGroup/girl/girl_top_model").activeSelf || Get("ArrowPanel").activeSelf);
	}

	[Fact]
	public void NextAndPreviousStepRoundTheCategorysSprites()
	{
		scene.Click("boy");
		scene.Click("shoes_category");
		// With three shoe sprites the steps wrap: Next from shoes_3 returns to shoes_1, and
		// Previous from shoes_1 goes to shoes_3.
		foreach(string step in new[] { "Next shoes_2", "Next shoes_3", "Next shoes_1", "Previous shoes_3", "Previous shoes_2" })
		{
			scene.Click(step.Split(' ')[0]);
			Assert.Equal(step.Split(' ')[1], Get("ModelGroup/boy/boy_shoes_model").GetComponent<SpriteRenderer>().sprite.name);
		}
	}

	[Fact]
	public void ArrowsScrollTheStripWithinItsHeight()
	{
		scene.Click("girl");
		Transform strip = Get("CatGroupGIRL/strip").transform;
		scene.Click("Left");
		// Left at the top moves nothing: the strip stays at 0.
		Assert.Equal(0f, strip.localPosition.y);
		scene.Click("Right");
		// One button's height, 90, plus the spacing, 10.
		Assert.Equal(100f, strip.localPosition.y);
		// Colours are checked straight after the click because LeanTween here sets the end value
		// at once; after one step both arrows are fully opaque.
		Assert.Equal(1f, Get("CatGroupGIRL/Left").GetComponent<Image>().color.a);
		Assert.Equal(1f, Get("CatGroupGIRL/Right").GetComponent<Image>().color.a);
		scene.Click("Right");
		scene.Click("Right");
		scene.Click("Right");
		// Four Right clicks at 100 each would reach 400, but the strip stops at 300 and the Right
		// arrow fades to alpha 0.
		Assert.Equal(300f, strip.localPosition.y);
		Assert.Equal(0f, Get("CatGroupGIRL/Right").GetComponent<Image>().color.a);
	}

	[Fact]
	public void RevertTakesEveryGarmentOffTheFigureOnShow()
	{
		scene.Click("girl");
		scene.Click("top_category");
		scene.Click("skirt_category");
		scene.Click("RevertButton");
		Assert.DoesNotContain(Children("ModelGroup/girl"), g => g.activeSelf);
		Assert.False(Get("ArrowPanel").activeSelf);
	}

	[Fact]
	public void BackShowsBothFiguresAndThePhotoButton()
	{
		scene.Click("girl");
		scene.Click("top_category");
		scene.Click("Button");
		Transform boy = Get("ModelGroup/boy").transform, girl = Get("ModelGroup/girl").transform;
		Assert.True(boy.gameObject.activeSelf && girl.gameObject.activeSelf && Get("UIPanel/PhotoButton").activeSelf);
		Assert.Equal((3.6f, -1.0f, 1.5f, -1.5f), (boy.localPosition.x, boy.localPosition.y, girl.localPosition.x, girl.localPosition.y));
		Assert.False(Get("CatGroupBOY").activeSelf || Get("CatGroupGIRL").activeSelf || Get("ArrowPanel").activeSelf || Get("UIPanel/RevertButton").activeSelf);
	}

	[Fact]
	public void PhotoButtonSavesThePictureAndShowsTheButtonsAgain()
	{
		// Screenshots left by earlier runs are deleted first, so that Assert.Single counts only
		// the file this click writes.
		foreach(string f in Directory.GetFiles(AppContext.BaseDirectory, "screenshot.png", SearchOption.AllDirectories)) File.Delete(f);
		scene.Click("boy");
		scene.Click("Button");
		// StartCoroutine runs the save to its end inside the click, so the panel's state
		// afterwards can be checked at once.
		scene.Click("PhotoButton");
		Assert.Single(Directory.GetFiles(AppContext.BaseDirectory, "screenshot.png", SearchOption.AllDirectories));
		Assert.True(Get("UIPanel").activeSelf);
	}

	// The girl's garments that the first one takes off when put on.
	[Theory]
	[InlineData("dress", "pants skirt top")]
	[InlineData("pants", "skirt dress")]
	[InlineData("skirt", "pants dress")]
	[InlineData("top", "dress")]
	[InlineData("shoes", "")]
	public void AGirlGarmentTakesOffThoseItClashesWith(string put, string off)
	{
		string[] all = { "dress", "pants", "shoes", "top", "acc", "skirt" };
		scene.Click("girl");
		// All garments are switched on directly, without clicks, so the one click that follows is
		// the only thing that can turn any of them off.
		foreach(string c in all) Get("ModelGroup/girl/girl_" + c + "_model").SetActive(true);
		scene.Click(put + "_category");
		// Order is kept; for shoes the empty list splits to one empty string, which matches no
		// category, so all six stay on.
		Assert.Equal(all.Where(c => !off.Split(' ').Contains(c)), all.Where(c => Get("ModelGroup/girl/girl_" + c + "_model").activeSelf));
	}

	[Fact]
	public void BoyGarmentsNeverClash()
	{
		scene.Click("boy");
		foreach(string c in new[] { "pants", "shoes", "top", "acc" }) scene.Click(c + "_category");
		// Clicking each of the boy's four categories should leave none of his garments hidden.
		Assert.DoesNotContain(Children("ModelGroup/boy"), g => !g.activeSelf);
	}
}
