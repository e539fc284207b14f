/*
 * Unlocks buttons for sections saved as done, then resets Bar_OrderingScene's selected-person
 * slots to -1.
 */
using UnityEngine;

public class SelectionScene : MonoBehaviour {

	private Camera myCamera;
	public UnityEngine.UI.Button[] arrayOfSelectionButtons = new UnityEngine.UI.Button[0];

	void Start () {
		myCamera = Camera.main;

		// Starts at 1, so the first button is left untouched; a missing key reads as 0 and leaves
		// its button as it is.
		for (int i = 1; i < arrayOfSelectionButtons.Length; i++) {
			if (PlayerPrefs.GetInt ("Section" + i + "Done") == 1) {
				arrayOfSelectionButtons [i].transform.Find ("lockedImage").gameObject.SetActive (false);
				arrayOfSelectionButtons [i].interactable = true;
			}
		}

		for (int i = 0, length = Bar_OrderingScene.arrayOfSelectedPersonsNo.Length; i < length; i++)
			Bar_OrderingScene.arrayOfSelectedPersonsNo [i] = -1;
	}
}
