using UnityEngine;
using UnityEngine.UI;

public class UnlockWorld : MonoBehaviour
{
    public Button[] listWorldBtn;
    public Button[] listMapBtn;
    public Sprite[] WorldSprities;
    public Sprite LockMapSprite;
    public Sprite UnlockMapSprite; 
    public Sprite lightStar;
    public Sprite darkStar;
    int curMap;
    // Start is called before the first frame update
    void Start()
    {
        // Every world except the first is locked here; the worlds reached are opened below.
        for (int i = 1; i < listWorldBtn.Length; i++)
        {
            listWorldBtn[i].interactable = false; 
        }

        if (listWorldBtn[0])
        {
            listWorldBtn[0].interactable = true;
            listWorldBtn[0].image.color = Color.white;
        }

        // Five maps make a world: nextMap 7 gives world 1, whose button gets WorldSprities[0].
        int curworld = StaticValue.nextMap / 5;

        // The bound is this object's child count, and the loop stops at the last of listWorldBtn.
        if (curworld <= transform.childCount)
        {
            for (int i = 1; i <= curworld && i < listWorldBtn.Length; i++)
            {
                listWorldBtn[i].image.sprite = WorldSprities[i - 1];
                listWorldBtn[i].interactable = true;
            }
        }

        // There is one star count per map, in listMapBtn order. On a map button, child 0 is the
        // open marker and children 1 to 3 are stars.
        int[] star = PlayerPrefsX.GetIntArray("startInMap1");
        // Every map is drawn locked first, so only maps reopened below show as unlocked.
        for (int i = 0; i < listMapBtn.Length; i++)
        {
            listMapBtn[i].interactable = false;

            listMapBtn[i].image.sprite = LockMapSprite;
            listMapBtn[i].transform.GetChild(0).gameObject.SetActive(false);
            listMapBtn[i].transform.GetChild(1).gameObject.GetComponent<Image>().sprite = darkStar;
            listMapBtn[i].transform.GetChild(2).gameObject.GetComponent<Image>().sprite = darkStar;
            listMapBtn[i].transform.GetChild(3).gameObject.GetComponent<Image>().sprite = darkStar;


        }

        if (listMapBtn[0])
        {
            listMapBtn[0].interactable = true;

            listMapBtn[0].image.sprite = UnlockMapSprite;
            listMapBtn[0].transform.GetChild(0).gameObject.SetActive(true);
            if (star[0] != 0)
            {
                for (int i = 0; i < star[0]; i++)
                {
                    listMapBtn[0].transform.GetChild(i + 1).gameObject.GetComponent<Image>().sprite = lightStar;
                }
            }

        }

        // Maps 0 through nextMap inclusive open: nextMap 2 opens three maps, and star needs that
        // many entries. Once the last map is won (nextMap = listMapBtn.Length) every map opens.
        if (StaticValue.nextMap <= listMapBtn.Length)
        {
            for (int i = 0; i <= StaticValue.nextMap && i < listMapBtn.Length; i++)
            {
                listMapBtn[i].interactable = true;

                listMapBtn[i].image.sprite = UnlockMapSprite;
                listMapBtn[i].transform.GetChild(0).gameObject.SetActive(true);
                if (star[i] != 0)
                {
                    for (int j = 0; j < star[i]; j++)
                    {
                        listMapBtn[i].transform.GetChild(j + 1).gameObject.GetComponent<Image>().sprite = lightStar;
                    }
                }

            }

            
        

        }

    }

}
