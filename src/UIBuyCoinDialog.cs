using UnityEngine;

public class UIBuyCoinDialog : MonoBehaviour
{
	/// <summary>
	/// One object a page: 0 coins, 1 diamonds.
	/// </summary>
	public GameObject[] Pages;

	public UILabel NeedLabel;

	public void OpenDialog(int type, int needNumber)
	{
		NGUITools.SetActive(this.gameObject, true);
		for (int i = 0; i < this.Pages.Length; i++)
		{
			NGUITools.SetActive(this.Pages[i], i == type);
		}
		this.NeedLabel.text = needNumber.ToString();
	}

	public void CloseDialog()
	{
		NGUITools.SetActive(this.gameObject, false);
	}
}
