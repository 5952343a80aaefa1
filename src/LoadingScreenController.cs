using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// One per game, kept across scene loads; a later one destroys itself. FadeIn plays the fade animation
/// and loads the scene.
/// </summary>
public class LoadingScreenController : MonoBehaviour {

	public static LoadingScreenController instance;

	[SerializeField]
	private Animator FadeAnim;

	void Awake () {
		MakeIstance ();
	}

	void MakeIstance () {
		if (instance != null) {
			Destroy (gameObject);
		} else {
			instance = this;
			DontDestroyOnLoad (gameObject);
		}
	}

	public void FadeIn (string sceneName) {
		FadeAnim.Play ("FadeIn");
		SceneManager.LoadScene (sceneName);
	}
}
