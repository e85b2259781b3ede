/*
 * Holds the menu screen state; the setter keeps the state it replaces, so BackPreState steps back
 * once, and Start's first set, from GameManger's MenuStartState, leaves the enum default
 * ShowMenuState as that earlier state.
 */
using UnityEngine;

public class MenuUIManager : SingletonUnity<MenuUIManager>
{
	public enum UIState
	{
		ShowMenuState,
		ShowMissionState,
		ShowWeaponState,
		ShopWeaponUpgradeState
	}

	public GameObject BackButton;

	private UIState uiState;

	private UIState preState;

	/// <summary>
	/// Setting it keeps the state it leaves, for BackPreState.
	/// </summary>
	public UIState CurrentState
	{
		get
		{
			return this.uiState;
		}
		set
		{
			this.preState = this.uiState;
			this.uiState = value;
		}
	}

	void Start()
	{
		this.CurrentState = SingletonDontDestoryUnity<GameManger>.Instance.MenuStartState;
	}

	public void BackPreState()
	{
		this.CurrentState = this.preState;
	}

	public void SetBackButtonEnable(bool enable)
	{
		this.BackButton.SetActive(enable);
	}
}
