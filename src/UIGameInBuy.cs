/// <summary>
/// The in-game shop. Pages: 0 drink, 1 battery.
/// </summary>
public class UIGameInBuy : UIPagedDialog
{
}
