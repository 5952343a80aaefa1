/*
 * Controls the level's intro pages. Start shows only page 3 and writes its texts in the language
 * GameController reports; values other than 1 or 2 keep the editor texts. Each Close method starts
 * a coroutine that plays an out animation and hides its panel one second later, while Open and
 * Back methods show a panel and play its animation at once. ClosePage3Panel reveals GamePanel
 * immediately, so it animates in while page 3 is still leaving.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StartPanelController4 : MonoBehaviour 
{
    [SerializeField]
    private GameObject page1panel, page2panel,page3panel,GamePanel;

    [SerializeField]
    private Animator StartPanel1, StartPanel2, StartPanel3, GamePanelAnim;



	// Use this for initialization
	void Start () 
    {
        page2panel.SetActive(false);
        page3panel.SetActive(true);
        page1panel.SetActive(false);

        StartPanel3.Play("3page");




        if (GameController.instance.Getlng() == 1)
        {
            ObstaclesText.text = "Obstacles";
            ObstaclesInfoText.text = "If you hit the OBSTACLES YOU DIE";


            BreathText.text = "Breath";
            BreathInfoText.text = "watch out! If you be out of breath, you die";

            endpage.text = "if you get between 500-600 point you'll be have  stars.";
            endpageWarning.text = "you need to have one star to pass next level";

        }

        if (GameController.instance.Getlng() == 2)
        {
            ObstaclesText.text = "Engeller";
            ObstaclesInfoText.text = "EĞER ENGELLERE ÇARPARSAN ÖLÜRSÜN";

            BreathText.text = "Nefes";
            BreathInfoText.text = "Dikkat et! nefessiz kalirsan ölürsün.";

            endpage.text = "eger 500-600 puan arasında alırsan yıldızlara sahip olabilirsin.";
            endpageWarning.text = "Diger Levele Geçmek icin en az bir yildiz almaniz gerekir..";

        }
    }

    public void OpenPage2Panel()
    {
        // The close coroutine runs up to its first yield during this call, so 1pageOut starts
        // before page 2 appears; page 1 is hidden a second later.
        ClosePage1Panel();
        page2panel.SetActive(true);
        StartPanel2.Play("2page");
    }

    public void ClosePage2Panel()
    {
        // WaitForSeconds counts scaled time, so while Time.timeScale is 0 the panel stays active
        // after its out animation.
        StartCoroutine(ClosePage2());
    }
    IEnumerator ClosePage2()
    {
        StartPanel2.Play("2pageOut") ;
        yield return new WaitForSeconds(1f);

        page2panel.SetActive(false);
    }

    public void ClosePage1Panel()
    {
        StartCoroutine(ClosePage1());
    }
    IEnumerator ClosePage1()
    {
        StartPanel1.Play("1pageOut");
        yield return new WaitForSeconds(1f);

        page1panel.SetActive(false);
    }
    public void OpenPage3Panel()
    {
        ClosePage2Panel();
        page3panel.SetActive(true);
        StartPanel3.Play("3page");
    }
    public void ClosePage3Panel()
    {
        StartCoroutine(ClosePage3());
        GamePanel.SetActive(true);
        GamePanelAnim.Play("GamePanel");
    }
    IEnumerator ClosePage3()
    {
        StartPanel3.Play("3pageOut");
        yield return new WaitForSeconds(1f);

        page3panel.SetActive(false);
    }
    IEnumerator OpenPage1()
    {
        yield return StartCoroutine(MyCoroutine.
            WaitForRealSeconds(1f));


        StartPanel1.Play("1page");

    }
    public Text ObstaclesText;
    public Text ObstaclesInfoText;

    public Text BreathText;
    public Text BreathInfoText;
    public Text endpage;
    public Text endpageWarning;
    public void BackPage2Panel()
    {
        
        // Page 3 is animated back but not deactivated here, so it stays active alongside page 2.
        StartPanel3.Play("3pageback");
        page2panel.SetActive(true);  
        StartPanel2.Play("2pageback");
    }


    public void BackPage1Panel()
    {
        // Page 2 starts its out animation and is hidden a second later, while page 1 is shown at
        // once.
        ClosePage2Panel();
        page1panel.SetActive(true);  
        StartPanel1.Play("1pageback");
    }



}
