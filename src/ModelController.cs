using UnityEngine;

// Sits on ModelGroup, whose children "boy" and "girl" are the figures that the garments are put on.
public class ModelController : MonoBehaviour {

	public GameObject _boy;
	public GameObject _girl;

	// Loads the category's garments and makes its hidden object under the figure, showing the first.
	internal MList<Sprite> createlistOfClothes(GameData.info gd_info, out GameObject obj, string pers)
	{
		MList<Sprite> list = new MList<Sprite>();
		foreach(Sprite s in Resources.LoadAll<Sprite>("img/"+pers+"/"+gd_info.name)) list.AddLast(s);

		obj = new GameObject(pers+"_"+gd_info.name+"_model", typeof(SpriteRenderer));
		obj.transform.SetParent(transform.FindChild(pers), false);
		// point is in pixels at 100 a unit, with y measured downward.
		obj.transform.localPosition = new Vector3(gd_info.point.x/100f, -gd_info.point.y/100f);
		SpriteRenderer sr = obj.GetComponent<SpriteRenderer>();
		sr.sprite = list.First.Value;
		sr.sortingOrder = gd_info.order;
		obj.SetActive(false);
		return list;
	}
}
