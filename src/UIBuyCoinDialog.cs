/// <summary>
/// The buy-coin dialog over the revive. Pages: 0 coins, 1 diamonds.
/// </summary>
public class UIBuyCoinDialog : UIPagedDialog
{
	public UILabel NeedLabel;

	public void OpenDialog(int type, int needNumber)
	{
		this.OpenDialog(type);
		this.NeedLabel.text = needNumber.ToString();
	}
}
