/*
 * Runs the intro tutorial pages. Start shows page 3 first and fills its texts in English when
 * Getlng() is 1 or in Turkish when 2, leaving the authored text otherwise. Open and Back methods
 * show a page and play its animation at once. Close methods play the out animation and deactivate
 * the page one second later in a coroutine.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class StartPanelController2 : MonoBehaviour {

	[SerializeField]
	private GameObject page1panel;

	[SerializeField]
	private GameObject page2panel;

	[SerializeField]
	private GameObject page3panel;

	[SerializeField]
	private GameObject GamePanel;


	[SerializeField]
	private Animator StartPanel1;



	[SerializeField]
	private Animator StartPanel2;


	[SerializeField]
	private Animator StartPanel3;

	[SerializeField]
	private Animator GamePanelAnim;


	public Text ObstaclesText;
	public Text ObstaclesInfoText;
	public Text BreathText;
	public Text BreathInfoText;
	public Text endpage;
	public Text endpageWarning;



	private void Start () {

		page2panel.SetActive (false);
		page3panel.SetActive (true);
		page1panel.SetActive (false);

		this.StartPanel3.Play ("3page");

		if (GameController.instance.Getlng () == 1) {
			ObstaclesText.text = "Obstacles";

			ObstaclesInfoText.text = "If you hit the OBSTACLES YOU DIE";

			BreathText.text = "Breath";

			BreathInfoText.text = "watch out! If you be out of breath, you die";

			// Only the stated score range differs from StartPanelController3.
			endpage.text = "if you get between 300-400 point you'll be have  stars.";

			endpageWarning.text = "you need to have one star to pass next level";
		}
		if (GameController.instance.Getlng () == 2) {
			ObstaclesText.text = "Engeller";

			ObstaclesInfoText.text = "EĞER ENGELLERE ÇARPARSAN ÖLÜRSÜN";

			BreathText.text = "Nefes";

			BreathInfoText.text = "Dikkat et! nefessiz kalirsan ölürsün.";

			endpage.text = "eger 300-400 puan arasında alırsan yıldızlara sahip olabilirsin.";
			endpageWarning.text = "Diger Levele Geçmek icin en az bir yildiz almaniz gerekir..";

		}

	}
	public void OpenPage2Panel(){

		// Page 1 starts leaving while page 2 animates in, and page 1 is deactivated a second
		// later.
		ClosePage1Panel ();	

		page2panel.SetActive (true);	
		this.StartPanel2.Play ("2page");

	}


	public void ClosePage2Panel(){

		StartCoroutine (ClosePage2 ());	


	}




	IEnumerator ClosePage2() {
		StartPanel2.Play ("2pageOut");
		// WaitForSeconds counts scaled time, so the page waits until time resumes if timeScale is
		// 0.
		yield return new WaitForSeconds(1f);
		page2panel.SetActive (false);
	}
	public void ClosePage1Panel(){

		StartCoroutine (ClosePage1 ());	

	}
	IEnumerator ClosePage1() {
		StartPanel1.Play ("1pageOut");
		yield return new WaitForSeconds(1f);
		page1panel.SetActive (false);

	}



	public void OpenPage3Panel(){
		ClosePage2Panel ();	

		page3panel.SetActive (true);	
		this.StartPanel3.Play ("3page");
	}

	public void ClosePage3Panel(){

		StartCoroutine (ClosePage3 ());	
		// The game panel appears at once, without waiting for page 3 to finish leaving.
		GamePanel.SetActive (true);
		this.GamePanelAnim.Play ("GamePanel");

	}



	IEnumerator ClosePage3() {
		StartPanel3.Play ("3pageOut");
		yield return new WaitForSeconds(1f);
		page3panel.SetActive (false);

	}

	IEnumerator OpenPage1() {
		yield return StartCoroutine (MyCoroutine.WaitForRealSeconds (1f));
		StartPanel1.Play ("1page");
	}



	public void BackPage2Panel(){



		// Page 3 plays its back animation but stays active while page 2 is shown again.
		this.StartPanel3.Play ("3pageback");
		page2panel.SetActive (true);	
		this.StartPanel2.Play ("2pageback");

	}

	public void BackPage1Panel(){
		ClosePage2Panel ();	

		page1panel.SetActive (true);
		this.StartPanel1.Play ("1pageback");

	}


















}
