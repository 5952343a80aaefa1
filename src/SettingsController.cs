/*
 * Opens and closes the menu panels. Each open call activates a panel and plays its entry
 * animation, and each close call starts a coroutine that plays the exit animation, waits one
 * second, then deactivates the panel. A flag records when the coin shop was opened from the level
 * menu, so that closing it brings back the play panel instead of closing the main shop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SettingsController : MonoBehaviour {
	public static SettingsController instance;
	[SerializeField]
	private GameObject SettingPanel;
	
	[SerializeField]
	private GameObject InfoPanel;

	[SerializeField]
	private GameObject PlayPanel;

	[SerializeField]
	private GameObject ShopPanel;

	[SerializeField]
	private GameObject CoinShopPanel;


	[SerializeField]
	private Animator SettingPanelAnim;

	[SerializeField]
	private Animator InfoPanelAnim;

	[SerializeField]
	private Animator PlayPanelAnim;

	[SerializeField]
	private Animator ShopPanelAnim;

	[SerializeField]
	private Animator CoinShopPanelAnim;

	bool lvlmenu;

	/// <summary>
	/// The last controller to wake becomes instance and replaces any earlier one.
	/// </summary>
	void Awake () {
		instance = this;
	}

	public void openSettingPanel()
	{
		SettingPanel.SetActive (true);
		SettingPanelAnim.Play ("SettingMenuAnim");
	}
	public void CloseSettingPanel()
	{
		StartCoroutine (CloseSetting());
	}
		/// <summary>
		/// The one-second wait must cover the exit animation, or the panel disappears partway
		/// through it. The panel is deactivated after that second even if it was reopened in the
		/// meantime.
		/// </summary>
		IEnumerator CloseSetting(){
			SettingPanelAnim.Play ("SettingMenuAnimOut");
			yield return new WaitForSeconds(1f);
			SettingPanel.SetActive (false);
		}

	public void openInfoPanel()
	{
		InfoPanel.SetActive (true);
		InfoPanelAnim.Play ("InfoMenuAnim");
	}
	public void CloseInfoPanel()
	{
		StartCoroutine (CloseInfo());
	}
		IEnumerator CloseInfo(){
			InfoPanelAnim.Play ("InfoMenuAnimOut");
			yield return new WaitForSeconds(1f);
			InfoPanel.SetActive (false);
		}

	public void OpenShopPanel()
	{
		ShopPanel.SetActive (true);
		ShopPanelAnim.Play ("ShopMenuAnim");
	}
	/// <summary>
	/// Sets lvlmenu so that the next CloseShop takes the coin-shop route.
	/// </summary>
	public void LvlMenuOpenShopPanel()
	{
		CoinShopPanel.SetActive (true);
		CoinShopPanelAnim.Play ("CoinShopPanelAnim");
		lvlmenu = true;
	}

	public void CloseShop()
	{
		// On this route the play panel is reactivated, the coin shop closes and ShopPanel is left
		// alone. Clearing the flag makes a later CloseShop close the main shop.
		if (lvlmenu) {
			lvlmenu = false;
			PlayPanel.SetActive (true);
			StartCoroutine (CloseCoinShop ());
		} else {
			StartCoroutine (CloseShopPanel());
		}
	}
	IEnumerator CloseShopPanel(){
		ShopPanelAnim.Play ("ShopMenuAnimOut");
		yield return new WaitForSeconds(1f);
		ShopPanel.SetActive (false);
	}

	public void OpenPlayPanel()
	{
		PlayPanel.SetActive (true);
		PlayPanelAnim.Play ("LevelsMenuAnim");
	}
	public void ClosePlayPanel(){
		StartCoroutine (ClosePlay());
	}
	IEnumerator ClosePlay(){
		PlayPanelAnim.Play ("LevelsMenuAnimOut");
		yield return new WaitForSeconds(1f);
		PlayPanel.SetActive (false);
	}

	public void openCoinShopPanel()
	{
		CoinShopPanel.SetActive (true);
		CoinShopPanelAnim.Play ("CoinShopPanelAnim");
	}
	public void CloseCoinShopPanel()
	{
		StartCoroutine (CloseCoinShop());
	}
	IEnumerator CloseCoinShop(){
		CoinShopPanelAnim.Play ("CoinShopPanelOutAnim");
		yield return new WaitForSeconds(1f);
		CoinShopPanel.SetActive (false);
	}
}
