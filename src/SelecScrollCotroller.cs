/*
 * Keeps a horizontal row of buttons centred on whichever one is nearest a center marker. Each
 * frame Update makes only that nearest button clickable and sets its Animator to "showAnim" while
 * the rest get "hideAnim". Unless a drag is under way, Update also eases the panel toward that
 * button. StartDrag and EndDrag switch the dragging flag, and through MoveThisIconDown and
 * HideOtherCanvas they toggle the static showAnim and hideAnim flags and the electric panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;


//you use "using UnityEngine.UI" then you don't need to use "UnityEngine.Ui.Button"("Button" only)
using UnityEngine;
using UnityEngine.UI;



public class SelecScrollCotroller : MonoBehaviour
{
    public RectTransform Scrollpanel;
    ScrollRect scrollRectInScrollpanel;
    public Button[] bttns;                             //how many buttons
    public RectTransform center;                       //center of scroping


    private bool checkMouseDown = true;
    public GameObject electricPanel;
    Animation electricAnim;

    public float scrollSpeed;

    private float[] distance;                  //between buttons
    public float[] distReposition;

    private bool dragging = false;

    private int btnDistance;

    private int minBtnNum;
    int btnLeght;

    private bool lerpBool = false;

    public static bool showAnim;
    public static bool hideAnim;

    private void Start()
    {

        // distance and distReposition share bttns' indexing and length; the btnDistance line reads
        // bttns[1], so at least two buttons are needed.
        btnLeght = bttns.Length;
        distance = new float[btnLeght];
        distReposition = new float[btnLeght];

        scrollRectInScrollpanel = Scrollpanel.GetComponent<ScrollRect>();


        //calculate distance between buttons
        btnDistance = (int)Mathf.Abs(bttns[1].GetComponent<RectTransform>().anchoredPosition.x - bttns[0].GetComponent<RectTransform>().anchoredPosition.x);

        electricAnim = electricPanel.GetComponent<Animation>();

        lerpBool = false;

        // checkMouseDown starts true, so this first call takes the show branch and activates
        // electricPanel.
        MoveThisIconDown();
    }



    void Update()
    {
        for (int i = 0; i < bttns.Length; i++)
        {
            // Positive when the button lies left of the center marker; only the absolute value
            // feeds the nearest-button search.
            distReposition[i] = center.GetComponent<RectTransform>().position.x - bttns[i].GetComponent<RectTransform>().position.x;
            distance[i] = Mathf.Abs(distReposition[i]);
        }
        float minDistance = Mathf.Min(distance);

        for (int i = 0; i < bttns.Length; i++)
        {
            // minDistance was taken from this same array, so at least one entry matches exactly;
            // on a tie every tied button is shown and minBtnNum keeps the last tied index.
            if (minDistance == distance[i])
            {
                minBtnNum = i;
                bttns[i].image.raycastTarget = true;
                Animator anim = bttns[i].GetComponent<Animator>();
                anim.SetBool("showAnim", true);
                anim.SetBool("hideAnim", false);
            }
            else
            {
                bttns[i].image.raycastTarget = false;
                Animator anim = bttns[i].GetComponent<Animator>();
                anim.SetBool("showAnim", false);
                anim.SetBool("hideAnim", true);
            }
        }



        if (!dragging)
        {

            // Negated because moving the panel to minus a button's anchored x cancels that offset,
            // e.g. a button at x 300 inside the panel brings the panel to -300.
            LerpToBttn(-bttns[minBtnNum].GetComponent<RectTransform>().anchoredPosition.x);

        }
    }


    void LerpToBttn(float _position)
    {


        // Covers a fixed fraction of the remaining gap per frame: deltaTime 0.02 and scrollSpeed
        // 10 give t 0.2, so a 100-unit gap shrinks to 80; Lerp clamps t at 1, which snaps at once.
        var playerNewXPos = Mathf.Lerp(Scrollpanel.anchoredPosition.x, _position, Time.deltaTime * scrollSpeed);
        var yPosOfPlayer = Scrollpanel.anchoredPosition.y;
        Vector2 playerNewPosition = new Vector2((playerNewXPos), yPosOfPlayer);

        Scrollpanel.anchoredPosition = playerNewPosition;

    }




    public void StartDrag()
    {
        // While true, Update skips the easing so it does not pull against the drag.
        dragging = true;

        HideOtherCanvas();

        lerpBool = true;
    }

    public void EndDrag()
    {
        dragging = false;

        MoveThisIconDown();
    }

    public void MoveThisIconDown()
    {
        if (checkMouseDown)
        {
            checkMouseDown = false;
            SelecScrollCotroller.showAnim = true;
            SelecScrollCotroller.hideAnim = false;


            electricPanel.SetActive(true);
        }
        else
        {
            checkMouseDown = true;
            SelecScrollCotroller.hideAnim = true;
            SelecScrollCotroller.showAnim = false;



            electricPanel.SetActive(false);

        }
    }
    IEnumerator waitFewSecs()
    {
        yield return new WaitForSeconds(2);
    }

    void HideOtherCanvas()
    {
        // Resets the toggle so the next MoveThisIconDown, as from EndDrag, takes the show branch
        // again.
        checkMouseDown = true;

        if (SelecScrollCotroller.showAnim)
        {
            SelecScrollCotroller.showAnim = false;
            SelecScrollCotroller.hideAnim = true;
        }

    }


    public void ButtonLeft()
    {
    }
}
