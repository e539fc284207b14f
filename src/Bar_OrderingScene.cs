using UnityEngine;

public class Bar_OrderingScene : MonoBehaviour {

	// The persons chosen for the bar's three places. SelectionScene sets each slot back to -1.
	public static int[] arrayOfSelectedPersonsNo = new int[3];
}
