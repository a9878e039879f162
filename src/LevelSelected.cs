using UnityEngine;
using UnityEngine.UI;


public class LevelSelected : MonoBehaviour {

	private Button[] listButton;

	// Use this for initialization
	void Start () {
		//get component in button
		listButton = GetComponentsInChildren< Button>();

		//turn off all button
		foreach(Button eachButton in listButton)
		{
			//get image 
			Image imgButton = eachButton.image; 
			if(imgButton)
			{
				//change color
				imgButton.color = Color.red;
			}
			//make button enable or disable
			eachButton.interactable = false;
		}

		//enable first button
		if(listButton[0])
		{
			Image imgButton = listButton[0].image;
			if(imgButton)
			{
				imgButton.color = Color.white;
				imgButton.raycastTarget = true;
			}
			listButton [0].interactable = true;
		}

		//enable buttons up to StaticValue.nextMap, or all of them once the last map is won
		if(StaticValue.nextMap <= transform.childCount)
		{
			for(int i = 0; i <= StaticValue.nextMap && i < listButton.Length; i ++)
			{
				Image imgButton = listButton[i].image;
				if(imgButton)
				{
					imgButton.color = Color.white;
					imgButton.raycastTarget = true;
				}
				listButton[i].interactable = true;
			}
		}

		Debug.Log(" Static nextMap: " + StaticValue.nextMap.ToString());
	}

	// Update is called once per frame
	void Update () {
	
	}
}
