/*
 * Sets the settings label from GameController's language code on every physics step: 1 shows
 * English, 2 shows Turkish, and any other code leaves the text unchanged. The two buttons store
 * those codes.
 */
using UnityEngine;
using UnityEngine.UI;

public class languages : MonoBehaviour {

	public static languages instance;

	public Text SettingsText;

	void Start () {
	}

	void FixedUpdate () {
		int language = GameController.instance.Getlng ();
		if (language == 1) {
			SettingsText.text = "Settings";

		}
		if(language == 2){
			SettingsText.text = "Ayarlar";
		}
	}


	public void  EngButton(){
		GameController.instance.Setlng (1);
	}

	public void TrButton(){
		GameController.instance.Setlng (2);
	}


}
