/*
 * Closing this dialog destroys its whole object, so nothing is kept for reopening.
 */
using UnityEngine;

public class UIFiveStarDialog : MonoBehaviour
{
	public void CloseDialog()
	{
		// Destroy takes effect at the end of the frame, not at once.
		GameObject.Destroy(this.gameObject);
	}
}
