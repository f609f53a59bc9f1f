/*
 * Builds category buttons inside this panel and scrolls the panel one button step at a time along
 * its vertical axis when an arrow is pressed. Each button's click is forwarded to
 * GameController.ctgClick. The Left and Right images fade between transparent white (a0) and
 * opaque white (a1) to show whether the panel can still move that way. Start must run before
 * arrowClick so the colours are set.
 */
using UnityEngine;
using UnityEngine.UI;

public class CategoryController : MonoBehaviour {

	public Button sbutton;
	/// <summary>
	/// Target offset of the panel; it starts at 0 and changes only in steps of fullWidth.
	/// </summary>
	float anchrX = 0;
	public Image Left, Right;
	Color32 a0 = new Color32(), a1 = new Color32();
	public void Start () 
	{
		
		a0.a = 0;
		a0.r = 255;
		a0.g = 255;
		a0.b = 255;

		a1.a = 255;
		a1.r = 255;
		a1.g = 255;
		a1.b = 255;

		Left.color = a0;

	}

	internal GameObject createButtonOfGroup(string str, string pers)
	{
		Button _sbutton = Instantiate(sbutton);
		_sbutton.transform.SetParent(gameObject.transform, false);
		_sbutton.onClick.AddListener( () => {
			GameController.instance.ctgClick(_sbutton.gameObject);
		});
		
		// The sprite path is built from character and category, e.g. "girl" and "top" give
		// img/girl/button/button_top.
		_sbutton.GetComponent<Image>().sprite = Resources.Load<Sprite>("img/"+pers+"/button/button_" + str);
		// The "_category" suffix keeps the category name inside the button name, which
		// GameController.removeSimilar searches by substring.
		_sbutton.name = (str+"_category");
		return _sbutton.gameObject;
	}

	public void arrowClick(string bt)
	{
		var rt=GetComponent<RectTransform>();

		float pack = (GetComponent<HorizontalLayoutGroup>()).spacing;
		// The step uses the first child's height, so the panel needs at least one button before
		// arrows work.
		float width = transform.GetChild(0).GetComponent<RectTransform>().rect.height;
		float fullWidth = width+pack; 
		int r = (bt=="left") ? -1 : 1;
		float anchrX1 = anchrX + r*fullWidth;
		if(anchrX==0 && r == -1) return;
		
		// With 100-high buttons, spacing 10 and a 300-high panel, offsets 110 and 220 pass and 330
		// is refused.
		if(Mathf.Abs(anchrX1) > rt.rect.height) return;

		anchrX+= r*fullWidth;

		// Left becomes visible only once the offset is at least one step away from the start.
		if(anchrX < fullWidth) 
		{
			LeanTween.color(Left.rectTransform, a0, 0.2f).setEase(LeanTweenType.linear);
		} 
		else 
		{
			LeanTween.color(Left.rectTransform, a1, 0.2f).setEase(LeanTweenType.linear);
		}
		if(anchrX > rt.rect.height - fullWidth)
		{
			LeanTween.color(Right.rectTransform, a0, 0.2f).setEase(LeanTweenType.linear);
		} 
		else 
		{
			LeanTween.color(Right.rectTransform, a1, 0.2f).setEase(LeanTweenType.linear);
		}

		LeanTween.move(rt, new Vector3(rt.localPosition.x,anchrX1,rt.localPosition.z),0.3f).setEase(LeanTweenType.easeOutQuad);


	}

}
