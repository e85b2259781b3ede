/// <summary>
/// The coin and diamond shop. Pages: 0 coins, 1 diamonds.
/// </summary>
public class UIBuyCoins : UIPagedDialog
{
}
