/*
 * Runs the dress-up scene: it builds one category button and one clothing list per category from
 * GameData, then routes category, arrow and character-selection events. Awake publishes the
 * instance that BoyClick and CategoryController call. Clicking a category makes its list current,
 * and next and previous then put that list's sprites on the linked object. Setting pers switches
 * which character, category panel and UI buttons are visible.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameController : GameData {

	Hashtable buttonLists;
	Hashtable listModels;

	public static GameController instance { get; private set; }

	

	public GameObject CatGroupBOY;
	public GameObject CatGroupGIRL;
	public GameObject GroupPanelB;
	public GameObject GroupPanelG;
	public GameObject ModelGroup;
	public GameObject ArrowPanel;
    public GameObject UIPanel;
    public GameObject backButton;
    public GameObject Tap;

    /// <summary>
    /// The currently selected clothing list; it stays null until the first category click, so next
    /// and previous need a prior ctgClick.
    /// </summary>
    MList<Sprite> list;

	/// <summary>
	/// Last clicked category button, read by removeSimilar.
	/// </summary>
	GameObject bt;

	public void Awake()
	{
		// Set in Awake so the instance exists before any Start or click uses it.
		instance = this;
	}

	void Start () 
	{
		Debug.Log("Start GameController");
		// base.Start fills CategoriesGirl and CategoriesBoy, so it must come before CreateAll.
		base.Start();
		
		buttonLists = new Hashtable();
		listModels = new Hashtable();

	    // The subscription lets onScreenshotSaved bring the UI back after a capture.
	    ScreenshotManager.ScreenshotFinishedSaving += onScreenshotSaved;

	    CreateAll();
	}

	void CreateAll()
	{
		
		foreach(GameData.info gd_info in CategoriesGirl)
		{

			GameObject _b_obj;
			GameObject b = GroupPanelG.GetComponent<CategoryController>().createButtonOfGroup(gd_info.name,"girl");

			MList<Sprite> listG = ModelGroup.GetComponent<ModelController>().createlistOfClothes(gd_info,out _b_obj,"girl");
			_b_obj.GetComponent<SpriteRenderer>().sortingLayerName = "girl";
			listG.name = ("girl"+_b_obj);
			// buttonLists maps each category button to its item list, and listModels maps that list to
			// the object whose sprite it changes; clicks and arrows rely on both maps.
			buttonLists.Add(b,listG);
			listModels.Add(listG,_b_obj);

		}

		foreach(GameData.info gd_info in CategoriesBoy)
		{

			// Dress and skirt are never built for the boy.
			if(gd_info.name=="dress" || gd_info.name == "skirt") continue;
			GameObject _b_obj;
			GameObject b = GroupPanelB.GetComponent<CategoryController>().createButtonOfGroup(gd_info.name,"boy");

			MList<Sprite> listB = ModelGroup.GetComponent<ModelController>().createlistOfClothes(gd_info,out _b_obj,"boy");
			_b_obj.GetComponent<SpriteRenderer>().sortingLayerName = "boy";
			listB.name = ("boy"+_b_obj);
			buttonLists.Add(b,listB);
			listModels.Add(listB,_b_obj);
			

		}

	}

	public void restart()
	{
		GameObject g;
		// Hides every child of whichever model is active.
		if(ModelGroup.GetComponent<ModelController>()._boy.activeInHierarchy) g = ModelGroup.GetComponent<ModelController>()._boy;
		else g = ModelGroup.GetComponent<ModelController>()._girl;
		for(int i = 0; i < g.transform.childCount; i++)
		{
			g.transform.GetChild(i).gameObject.SetActive(false);
		}
		ArrowPanel.SetActive(false);
	}

	/// <summary>
	/// Returns to character selection: both models are shown at fixed spots and the category panels
	/// are hidden.
	/// </summary>
	public void back()
	{
		ArrowPanel.SetActive(false);
		CatGroupBOY.SetActive(false);
		CatGroupGIRL.SetActive(false);
		ModelGroup.GetComponent<ModelController>()._boy.SetActive(true);
		ModelGroup.GetComponent<ModelController>()._girl.SetActive(true);
		ModelGroup.GetComponent<ModelController>()._boy.transform.localPosition = new Vector3(3.6f,-1.0f);
		ModelGroup.GetComponent<ModelController>()._girl.transform.localPosition = new Vector3(1.5f,-1.5f);

        UIPanel.transform.FindChild("Button").gameObject.SetActive(false);
        UIPanel.transform.FindChild("PhotoButton").gameObject.SetActive(true);
        UIPanel.transform.FindChild("RevertButton").gameObject.SetActive(false);
	}

	public void onScrnShot()
	{
        // The UI is hidden so it stays out of the capture; onScreenshotSaved shows it again.
        UIPanel.SetActive(false);
        StartCoroutine( ScreenshotManager.Save( "screenshot", "AnimeGirlDressUp",true ) );
	}

    void onScreenshotSaved()
    {
        UIPanel.SetActive(true);
    }

	internal void ctgClick(GameObject btn)
	{
		bt = btn;
		MList<Sprite> lastList = list;
		list = buttonLists[btn] as MList<Sprite>;
		GameObject g = listModels[list] as GameObject;
		

		// Clicking the same category again toggles its object and the arrows; clicking another one
		// shows it and hides clashing garments.
		if(list == lastList)
		{
			g.SetActive(!g.activeSelf);
			ArrowPanel.SetActive(g.activeSelf);
			
		}
		else
		{
			g.SetActive(true);
			ArrowPanel.SetActive(g.activeSelf);
			removeSimilar();
		}

	}

	/// <summary>
	/// Only the girl has clashing garments, so the boy returns at once.
	/// </summary>
	void removeSimilar()
	{
		if(pers == "boy") return;
		string cl = string.Empty;
		
		GameObject m = ModelGroup.transform.FindChild(pers).gameObject;

		// Finds the category by substring of the button name, e.g. "skirt_category" gives "skirt";
		// if several names match, the last one in the list wins.
		foreach(GameData.info a in CategoriesGirl)
		{
			if(bt.name.IndexOf(a.name) != -1)
			{
				cl = a.name;
            }
		}
		// Categories without a case, such as shoes or acc, hide nothing.
		switch(cl) 
		{
			case "pants" : 
				m.transform.FindChild(pers+"_skirt_model").gameObject.SetActive(false);
				m.transform.FindChild(pers+"_dress_model").gameObject.SetActive(false);
				break;
			case "skirt" : 
				m.transform.FindChild(pers+"_pants_model").gameObject.SetActive(false);
				m.transform.FindChild(pers+"_dress_model").gameObject.SetActive(false);
				break;
			case "top" : 
				m.transform.FindChild(pers+"_dress_model").gameObject.SetActive(false);
				break;
			case "dress" : 
				m.transform.FindChild(pers+"_pants_model").gameObject.SetActive(false);
				m.transform.FindChild(pers+"_skirt_model").gameObject.SetActive(false);
				m.transform.FindChild(pers+"_top_model").gameObject.SetActive(false);
				break;
		}

	}

	public void next()
	{
		// Shows the sprite from list.Next() on the object linked to the current list.
		GameObject g = listModels[list] as GameObject;
		g.GetComponent<SpriteRenderer>().sprite = list.Next().Value;
	
	}

	public void previous()
	{
		GameObject g = listModels[list] as GameObject;
		g.GetComponent<SpriteRenderer>().sprite = list.Previous().Value;
	
	}

	string _pers;
	 public string pers { 
		get {
			return _pers;
		}

		// Setting a character hides Tap, shows Button and RevertButton, hides PhotoButton, hides
		// the other model and moves the chosen one.
		set {
            Tap.SetActive(false);
            _pers = value;
            UIPanel.SetActive(true);
            UIPanel.transform.FindChild("Button").gameObject.SetActive(true);
            UIPanel.transform.FindChild("RevertButton").gameObject.SetActive(true);
            UIPanel.transform.FindChild("PhotoButton").gameObject.SetActive(false);
            GameObject md = ModelGroup.transform.FindChild(value).gameObject;
			
			// Only "boy" and "girl" switch the category panels.
			if(value == "boy") 
			{
				
				CatGroupBOY.SetActive(true);
				CatGroupGIRL.SetActive(false);
				ModelGroup.transform.FindChild("girl").gameObject.SetActive(false);
				md.transform.localPosition = new Vector3(2.8f,-1.0f);
			}
				
			if(value == "girl") 
			{
                CatGroupBOY.SetActive(false);
				CatGroupGIRL.SetActive(true);
				ModelGroup.transform.FindChild("boy").gameObject.SetActive(false);
				md.transform.localPosition = new Vector3(2.8f,-1.0f);
			}
				
		}
	}
}
