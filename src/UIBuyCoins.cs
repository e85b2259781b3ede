using UnityEngine;

public class UIBuyCoins : MonoBehaviour
{
	/// <summary>
	/// One object a page: 0 coins, 1 diamonds.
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
