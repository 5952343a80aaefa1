/*
 * Builds the level-select screen from saved progress when it starts. It first locks the buttons
 * for levels 2 to 10 and hides Szn2, then a chain of nested checks reads each level's score from
 * GameController in turn. A level with a score above zero unlocks the next button, stores its
 * score in its SsLvL field and shows up to three of its images. The chain stops at the first level
 * without a score, except that level 10 is checked inside level 8's branch, so later levels stay
 * locked even if they have a score. Finally Szn2 is shown when the star total exceeds 24, and
 * nothing is refreshed after Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayLevelController : MonoBehaviour {

	public static PlayLevelController instance;

	/// <summary>
	/// Start never touches LvL1, so it keeps whatever interactable state the scene gives it, while
	/// LvL2 to LvL10 are locked and then unlocked one by one.
	/// </summary>
	[SerializeField]
	public Button LvL1;

	[SerializeField]
	public Button LvL2;

	[SerializeField]
	public Button LvL3;

	[SerializeField]
	public Button LvL4;

	[SerializeField]
	public Button LvL5;

	[SerializeField]
	public Button LvL6;

	[SerializeField]
	public Button LvL7;

	[SerializeField]
	public Button LvL8;

	[SerializeField]
	public Button LvL9;

	[SerializeField]
	public Button LvL10;

	/// <summary>
	/// Its GameObject is hidden at start and shown only when GetStars returns more than 24.
	/// </summary>
	[SerializeField]
	public Button Szn2;



	/// <summary>
	/// In each array, indexes 0 to 2 are the images shown for a score of 1, 2, and 3 or more, and
	/// index 3 of SLvL2 to SLvL10 is hidden once the previous level has a score. SLvL1 needs at
	/// least 3 elements and the others at least 4, or Start throws IndexOutOfRangeException.
	/// </summary>
	[SerializeField]
	public Image[] SLvL1;

	[SerializeField]
	public Image[] SLvL2;

	[SerializeField]
	public Image[] SLvL3;

	[SerializeField]
	public Image[] SLvL4;

	[SerializeField]
	public Image[] SLvL5;

	[SerializeField]
	public Image[] SLvL6;

	[SerializeField]
	public Image[] SLvL7;

	[SerializeField]
	public Image[] SLvL8;

	[SerializeField]
	public Image[] SLvL9;

	[SerializeField]
	public Image[] SLvL10;





	/// <summary>
	/// Each holds a level's score as read in Start; one whose check is never reached, or whose
	/// score is not above zero, keeps its Inspector value (0 by default).
	/// </summary>
	public int SsLvL1;
	public int SsLvL2;
	public int SsLvL3;
	public int SsLvL4;
	public int SsLvL5;
	public int SsLvL6;
	public int SsLvL7;
	public int SsLvL8;
	public int SsLvL9;
	public int SsLvL10;
	

	/// <summary>
	/// GameController.instance must be set before this runs, since every score query goes through
	/// it; if it is null, a NullReferenceException is thrown after the buttons have already been
	/// locked.
	/// </summary>
	void Start () {
		// Locking every later level first means only the scores found below can unlock them;
		// without this, the buttons would keep whatever state the scene gave them.
		LvL2.interactable = (false);
		LvL3.interactable = (false);
		LvL4.interactable = (false);
		LvL5.interactable = (false);
		LvL6.interactable = (false);
		LvL7.interactable = (false);
		LvL8.interactable = (false);
		LvL9.interactable = (false);
		LvL10.interactable = (false);
		Szn2.gameObject.SetActive (false);
		// A level 1 score of zero or less skips the whole chain, leaving levels 2 to 10 locked and
		// no images changed.
		if (GameController.instance.GetLvl1 () > 0) {
			LvL2.interactable = (true);
			SsLvL1 = GameController.instance.GetLvl1();
			// The thresholds fall in order: above 2 shows three images, above 1 shows two, above 0
			// shows one. A score of 2 fails the first test and passes the second, so [0] and [1]
			// are shown and [2] hidden; a score of 5 still shows three.
			if (SsLvL1 > 2) {
				SLvL1[0].gameObject.SetActive (true);
				SLvL1[1].gameObject.SetActive (true);
				SLvL1[2].gameObject.SetActive (true);
				// Each branch also hides index 3 of the next level's array, which otherwise keeps
				// the state the scene set while that level is locked.
				SLvL2[3].gameObject.SetActive (false);
			} else if (SsLvL1 > 1) {
			SLvL1[0].gameObject.SetActive (true);
				SLvL1[1].gameObject.SetActive (true);
				SLvL1[2].gameObject.SetActive (false);
				SLvL2[3].gameObject.SetActive (false);
			} else if (SsLvL1 > 0) {
				SLvL1[0].gameObject.SetActive (true);
				SLvL1[1].gameObject.SetActive (false);
				SLvL1[2].gameObject.SetActive (false);
				SLvL2[3].gameObject.SetActive (false);
			}
			// A level is read only once the previous one has a score, and its images are switched
			// only inside these branches, so an unscored level keeps the scene's image states.
			if (GameController.instance.GetLvL2 () > 0) {
				LvL3.interactable = (true);
				SsLvL2 = GameController.instance.GetLvL2();

				if (SsLvL2 > 2) {
					SLvL2[0].gameObject.SetActive (true);
					SLvL2[1].gameObject.SetActive (true);
					SLvL2[2].gameObject.SetActive (true);
					SLvL3[3].gameObject.SetActive (false);
				} else if (SsLvL2 > 1) {
					SLvL2[0].gameObject.SetActive (true);
					SLvL2[1].gameObject.SetActive (true);
					SLvL2[2].gameObject.SetActive (false);
					SLvL3[3].gameObject.SetActive (false);
				} else if (SsLvL2 > 0) {
					SLvL2[0].gameObject.SetActive (true);
					SLvL2[1].gameObject.SetActive (false);
					SLvL2[2].gameObject.SetActive (false);
					SLvL3[3].gameObject.SetActive (false);
				}

				if (GameController.instance.GetLvl3 () > 0) {
					LvL4.interactable = (true);
					SsLvL3 = GameController.instance.GetLvl3();
					if (SsLvL3 > 2) {
						SLvL3[0].gameObject.SetActive (true);
						SLvL3[1].gameObject.SetActive (true);
						SLvL3[2].gameObject.SetActive (true);
						SLvL4[3].gameObject.SetActive (false);
					} else if (SsLvL3 > 1) {
						SLvL3[0].gameObject.SetActive (true);
						SLvL3[1].gameObject.SetActive (true);
						SLvL3[2].gameObject.SetActive (false);
						SLvL4[3].gameObject.SetActive (false);
					} else if (SsLvL3 > 0) {
						SLvL3[0].gameObject.SetActive (true);
						SLvL3[1].gameObject.SetActive (false);
						SLvL3[2].gameObject.SetActive (false);
						SLvL4[3].gameObject.SetActive (false);
					}

					if (GameController.instance.GetLvl4() > 0) {
						LvL5.interactable = (true);
						SsLvL4 = GameController.instance.GetLvl4();
						if (SsLvL4 > 2) {
							SLvL4[0].gameObject.SetActive (true);
							SLvL4[1].gameObject.SetActive (true);
							SLvL4[2].gameObject.SetActive (true);
							SLvL5[3].gameObject.SetActive (false);
						} else if (SsLvL4 > 1) {
							SLvL4[0].gameObject.SetActive (true);
							SLvL4[1].gameObject.SetActive (true);
							SLvL4[2].gameObject.SetActive (false);
							SLvL5[3].gameObject.SetActive (false);
						} else if (SsLvL4 > 0) {
							SLvL4[0].gameObject.SetActive (true);
							SLvL4[1].gameObject.SetActive (false);
							SLvL4[2].gameObject.SetActive (false);
							SLvL5[3].gameObject.SetActive (false);
						}

						if (GameController.instance.GetLvl5 () > 0) {
							LvL6.interactable = (true);
							SsLvL5 = GameController.instance.GetLvl5();

							if (SsLvL5 > 2) {
								SLvL5[0].gameObject.SetActive (true);
								SLvL5[1].gameObject.SetActive (true);
								SLvL5[2].gameObject.SetActive (true);
								SLvL6[3].gameObject.SetActive (false);
							} else if (SsLvL5 > 1) {
								SLvL5[0].gameObject.SetActive (true);
								SLvL5[1].gameObject.SetActive (true);
								SLvL5[2].gameObject.SetActive (false);
								SLvL6[3].gameObject.SetActive (false);
							} else if (SsLvL5 > 0) {
								SLvL5[0].gameObject.SetActive (true);
								SLvL5[1].gameObject.SetActive (false);
								SLvL5[2].gameObject.SetActive (false);
								SLvL6[3].gameObject.SetActive (false);
							}

							if (GameController.instance.GetLvl6() > 0) {
								LvL7.interactable = (true);
								SsLvL6 = GameController.instance.GetLvl6();
								if (SsLvL6 > 2) {
									SLvL6[0].gameObject.SetActive (true);
									SLvL6[1].gameObject.SetActive (true);
									SLvL6[2].gameObject.SetActive (true);
									SLvL7[3].gameObject.SetActive (false);
								} else if (SsLvL6 > 1) {
									SLvL6[0].gameObject.SetActive (true);
									SLvL6[1].gameObject.SetActive (true);
									SLvL6[2].gameObject.SetActive (false);
									SLvL7[3].gameObject.SetActive (false);
								} else if (SsLvL6 > 0) {
									SLvL6[0].gameObject.SetActive (true);
									SLvL6[1].gameObject.SetActive (false);
									SLvL6[2].gameObject.SetActive (false);
									SLvL7[3].gameObject.SetActive (false);
								}

								if (GameController.instance.GetLvl7 () > 0) {
									LvL8.interactable = (true);
									SsLvL7 = GameController.instance.GetLvl7();
									if (SsLvL7 > 2) {
										SLvL7[0].gameObject.SetActive (true);
										SLvL7[1].gameObject.SetActive (true);
										SLvL7[2].gameObject.SetActive (true);
										SLvL8[3].gameObject.SetActive (false);
									} else if (SsLvL7 > 1) {
										SLvL7[0].gameObject.SetActive (true);
										SLvL7[1].gameObject.SetActive (true);
										SLvL7[2].gameObject.SetActive (false);
										SLvL8[3].gameObject.SetActive (false);
									} else if (SsLvL7 > 0) {
										SLvL7[0].gameObject.SetActive (true);
										SLvL7[1].gameObject.SetActive (false);
										SLvL7[2].gameObject.SetActive (false);
										SLvL8[3].gameObject.SetActive (false);
									}

									if (GameController.instance.GetLvl8() > 0) {
										LvL9.interactable = (true);
										SsLvL8 = GameController.instance.GetLvl8();
										if (SsLvL8 > 2) {
											SLvL8[0].gameObject.SetActive (true);
											SLvL8[1].gameObject.SetActive (true);
											SLvL8[2].gameObject.SetActive (true);
											SLvL9[3].gameObject.SetActive (false);
										} else if (SsLvL8 > 1) {
											SLvL8[0].gameObject.SetActive (true);
											SLvL8[1].gameObject.SetActive (true);
											SLvL8[2].gameObject.SetActive (false);
											SLvL9[3].gameObject.SetActive (false);
										} else if (SsLvL8 > 0) {
											SLvL8[0].gameObject.SetActive (true);
											SLvL8[1].gameObject.SetActive (false);
											SLvL8[2].gameObject.SetActive (false);
											SLvL9[3].gameObject.SetActive (false);
										}

										// The level 9 check and the level 10 check below sit side
										// by side inside level 8's branch.
										if (GameController.instance.GetLvl9 () > 0) {
											LvL10.interactable = (true);
											SsLvL9 = GameController.instance.GetLvl9();
											if (SsLvL9 > 2) {
												SLvL9[0].gameObject.SetActive (true);
												SLvL9[1].gameObject.SetActive (true);
												SLvL9[2].gameObject.SetActive (true);
												SLvL10[3].gameObject.SetActive (false);
											} else if (SsLvL9 > 1) {
												SLvL9[0].gameObject.SetActive (true);
												SLvL9[1].gameObject.SetActive (true);
												SLvL9[2].gameObject.SetActive (false);
												SLvL10[3].gameObject.SetActive (false);
											} else if (SsLvL9 > 0) {
												SLvL9[0].gameObject.SetActive (true);
												SLvL9[1].gameObject.SetActive (false);
												SLvL9[2].gameObject.SetActive (false);
												SLvL10[3].gameObject.SetActive (false);
											}
										}

										// Level 10 is read whenever level 8 has a score, even if
										// level 9 has none, so its images can appear while LvL10
										// stays locked. Its branches hide no index 3 because no
										// array follows SLvL10.
										if (GameController.instance.GetLvl10 () > 0) {
											SsLvL10 = GameController.instance.GetLvl10();
											if (SsLvL10 > 2) {
												SLvL10[0].gameObject.SetActive (true);
												SLvL10[1].gameObject.SetActive (true);
												SLvL10[2].gameObject.SetActive (true);
											} else if (SsLvL10 > 1) {
												SLvL10[0].gameObject.SetActive (true);
												SLvL10[1].gameObject.SetActive (true);
												SLvL10[2].gameObject.SetActive (false);
											} else if (SsLvL10 > 0) {
												SLvL10[0].gameObject.SetActive (true);
												SLvL10[1].gameObject.SetActive (false);
												SLvL10[2].gameObject.SetActive (false);
											}
										}

									}
								}
							}
						}
					}
				}
			}
		}
		// More than 24 means 25 or more. This check sits outside the chain, so Szn2 can appear
		// even when level 1 has no score.
		if (GameController.instance.GetStars () > 24) {
			Szn2.gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Empty, since all of the screen's state is set once in Start.
	/// </summary>
	void Update () {
		
	}
}
