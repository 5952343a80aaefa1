using UnityEngine;
using UnityEngine.UI;

public class languages : MonoBehaviour {

	public static languages instance;

	public Text SettingsText;

	void Start () {
	}

	void FixedUpdate () {
		// 1 is English and 2 is Turkish. Any other value leaves the text unchanged. The check runs
		// every physics step, so a language switch shows without reloading.
		int langauge = GameController.instance.Getlng ();
		if (langauge == 1) {
			SettingsText.text = "Settings";

		}
		if(langauge == 2){
			SettingsText.text = "Ayarlar";
		}
	}


	public void  EngButton(){
		int l = 1;
		GameController.instance.Setlng (l);
	}

	public void TrButton(){
		int l = 2;
		GameController.instance.Setlng (l);
	}


}
