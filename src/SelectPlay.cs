/*
 * Logs the name of whichever UI object the event system currently has selected when selectPlayMenu
 * is called, usually by a button.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SelectPlay : MonoBehaviour {

	[SerializeField]
	private GameObject SelectPlayMenuPanel;

	[SerializeField]
	private GameObject SelectLevel;

	[SerializeField]
	private Animator SelectPlayMenuAnim;

	string SelectPlayMenu;
	public void selectPlayMenu()
	{
		SelectPlayMenu = EventSystem.current.currentSelectedGameObject.name;
		Debug.Log (SelectPlayMenu);
	}

}
