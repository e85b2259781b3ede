/*
 * Upgrade-tips dialog whose two buttons close it through the top bar's stack; confirming also
 * leaves for the weapon upgrade screen, and closing destroys it.
 */
using UnityEngine;

public class UIUpgradeTipsDialog : MonoBehaviour
{
	public void ClickNo()
	{
		SingletonUnity<UITopMenu>.Instance.CloseDialog();
	}
	
	public void ClickoK()
	{
		SingletonUnity<UITopMenu>.Instance.CloseDialog();
		SingletonDontDestoryUnity<GameManger>.Instance.ExitGamein(MenuUIManager.UIState.ShopWeaponUpgradeState);
			
	}
	
	public void CloseDialog()
	{
		GameObject.Destroy(this.gameObject);
	}
}
