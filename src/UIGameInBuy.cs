using UnityEngine;

public class UIGameInBuy : MonoBehaviour
{
	/// <summary>
	/// One object a page: 0 drink, 1 battery.
	/// </summary>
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
