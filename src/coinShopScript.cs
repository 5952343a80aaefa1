/*
 * Attaching this component adds no behaviour, because both Unity callbacks it defines are empty.
 */
using UnityEngine;

public class coinShopScript : MonoBehaviour {
	void Start () {

	}
	void Update () {

	}
}
