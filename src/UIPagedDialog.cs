using UnityEngine;

/// <summary>
/// A dialog kept in the scene with one object a page; opening it shows page type and hides the
/// others.
/// </summary>
public class UIPagedDialog : MonoBehaviour
{
	public GameObject[] Pages;

	public void OpenDialog(int type)
	{
		NGUITools.SetActive(this.gameObject, true);
		for (int i = 0; i < this.Pages.Length; i++)
		{
			NGUITools.SetActive(this.Pages[i], i == type);
		}
	}

	public void CloseDialog()
	{
		NGUITools.SetActive(this.gameObject, false);
	}
}
