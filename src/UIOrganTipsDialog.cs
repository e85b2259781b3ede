/*
 * Opens and closes by switching its own game object through NGUITools.
 */
using UnityEngine;

public class UIOrganTipsDialog : MonoBehaviour
{
	public void OpenDialog()
	{
		NGUITools.SetActive(this.gameObject, true);
	}

	public void CloseDialog()
	{
		NGUITools.SetActive(this.gameObject, false);
	}
}
