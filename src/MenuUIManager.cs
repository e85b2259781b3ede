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
	public UIState UIState_0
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
		this.UIState_0 = SingletonDontDestoryUnity<GameManger>.Instance.UIState_0;
	}

	public void BackPreState()
	{
		this.UIState_0 = this.preState;
	}

	public void SetBackButtonEnable(bool enable)
	{
		this.BackButton.SetActive(enable);
	}
}
