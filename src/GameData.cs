/*
 * Holds the clothing categories for each character, and Start fills them; GameController inherits
 * this and calls base.Start so the lists are ready before it reads them. Each info entry gives a
 * category name, a Vector2 point and an integer order.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameData : MonoBehaviour {

	protected struct position
	{
		float x;
		float y;
	}

	public struct info
	{
		public string name;
		public Vector2 point;
		public int order;
	}

	protected position Coord;

	/// <summary>
	/// Category names must match the button sprite file names and the strings removeSimilar checks.
	/// </summary>
	protected List<info> CategoriesGirl = new List<info>();
	protected List<info> CategoriesBoy = new List<info>();


	/// <summary>
	/// init_Categories only appends, so running Start twice would add every category again.
	/// </summary>
	protected void Start () 
	{
		Debug.Log("Start GameData");
		init_Categories();
		init_position();
	}
	void init_position()
	{

	}

	void init_StartClothes()
	{
	}
	protected void init_Categories()
	{
		

		
		// The girl gets six categories and the boy four, with no dress or skirt.
		CategoriesGirl.Add(
			l("dress",new Vector2(110f,326f),6));
		CategoriesGirl.Add(
			l("pants",new Vector2(235f,543f),3));
		CategoriesGirl.Add(
			l("shoes",new Vector2(234f,1083f),2));
		CategoriesGirl.Add(
			l("top",new Vector2(194f,333f),5));
		CategoriesGirl.Add(
			l("acc",new Vector2(200f,333f),9));
		CategoriesGirl.Add(
			l("skirt",new Vector2(206f,555f),4));
		
		CategoriesBoy.Add(
			l("pants",new Vector2(244f,564f),3));
		CategoriesBoy.Add(
			l("shoes",new Vector2(246f,1064f),1));
		CategoriesBoy.Add(
			l("top",new Vector2(225f,286f),2));
		CategoriesBoy.Add(
			l("acc",new Vector2(235f,267f),4));
	}

	info l(string name,Vector2 point,int order)
	{
		return new info(){name = name, point = point, order = order};
	}

	

}
