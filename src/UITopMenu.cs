/*
 * Drives the top bar, which shows both currency counts, the player level with its progress slider
 * and the energy icons, and also controls when modal dialogs may open. Each open method pushes an
 * integer code onto dialogList (0 buy-coin, 1 game-over buy-coin, 2 energy, 3 in-game buy, 4
 * options, 5 summoner, 6 weapon change, 7 level-up, 8 import tips, 9 five-star, 10 upgrade tips,
 * 11 notification, 12 mission tips, 13 help). Most open methods refuse unless the stack is empty.
 * CloseDialog pops the top code, closes the matching dialog and, once the stack empties, restores
 * the bar for the current menu or in-game state. Each frame, Update refreshes energy and steps the
 * coin labels toward the stored totals.
 */
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using System;
public class UITopMenu : SingletonUnity<UITopMenu>
{
    public GameObject BkObj;

	public GameObject OptionObj;

	public UILabel LabelInfo0;

	public UILabel LabelInfo1;

    public UISlider SliderLevel;

	public GameObject[] EnergyIcons;

    public GameObject EnergyEff;

    public UILabel LabelInfo2;

    public UIBuyCoins BuyCoinDialog;

    public UIBuyCoinDialog gameOverBuyCoinDialog;

    public UIBuyEnergy BuyEnergyDialog;

    public UIGameInBuy GameInBuy;

    public UIOptions Option;
	
	public UIUseSummoner UseSummoner;

    /// <summary>
    /// Any nonzero value blocks opening the buy, options, help, summoner and speed-up dialogs, and
    /// ClickBackButton acts only while it is below 2.
    /// </summary>
    public int isDiableTopInputDestoryNumber = 0;
	
	public UIOrganTipsDialog UIHelpDialog;
	
	public ChangeWeaponDialog ChangeWeaponDialog;

    public UIPlayerLevelUp uiPlayerLevelUp;

    public ImportTipsDialog ImportTipsDialog;

    public UIMissionTips uiMissionTips;

    /// <summary>
    /// A single achievement toast instance, created on the first Toast call and reused afterwards.
    /// </summary>
    private GameObject toastObj=null;

    /// <summary>
    /// Created by ShowNotifyTipsDialog and set back to null by YesNotify and CancelNotify, so the
    /// next notification creates and wires a new one.
    /// </summary>
    private UiDialog uiDialog = null;

    /// <summary>
    /// Energy value last drawn; ShowPlayerEnery compares against it to detect a change and its
    /// size.
    /// </summary>
    private int playerEnergy = -1;

    /// <summary>
    /// Set by the first InitInfo call from Start; SetTopShow refreshes only once this is true.
    /// </summary>
    private bool isInit = false;

    /// <summary>
    /// Displayed counts for the two currencies, which can lag behind the stored totals while
    /// UpdateCoins animates them.
    /// </summary>
    private int coinNumberOne = 0;
    
    private int coinNumberTwo = 0;

    /// <summary>
    /// Per-frame step sizes, recomputed by UpdateCoins whenever a displayed count differs from the
    /// stored one.
    /// </summary>
    private int coinNumberOneOffset;

    private int coinNumberTwoOffset;

    private bool openButton;

    /// <summary>
    /// Stack of open dialog codes; the last entry is the dialog CloseDialog will close.
    /// </summary>
    private List<int> dialogList = new List<int>();

    /// <summary>
    /// Shared label buffer; every user clears it by setting Length to 0 before formatting.
    /// </summary>
    private StringBuilder tempStrBuilder = new StringBuilder(128);

    UIUpgradeTipsDialog uiUpgradeTipsDialog;

    private UIFiveStarDialog uiFiveStarDialog;

    void Start()
    {
        InitInfo();
    }

    /// <summary>
    /// True when no dialog code is on the stack.
    /// </summary>
    public bool Boolean_1
    {
        get
        {
            return this.dialogList.Count == 0;
        }
    }

    /// <summary>
    /// True when the topmost dialog is the game-over buy-coin dialog (code 1).
    /// </summary>
    public bool Boolean_2
    {
        get
        {
            return !this.Boolean_1 && this.dialogList[this.dialogList.Count - 1] == 1;
        }
    }

    public GameObject OptionButton
    {
        get
        {
            return this.OptionObj;
        }
    }

    public void CancelNotify(object obj)
    {
        // The notification dialog was given type + 11 as its argument, so subtracting 11 recovers
        // the type; for example, 12 gives type 1.
        int type = (int)obj - 11;

        PlayerDataManager.SaveNotification(type, false);

        // CloseDialog's case 11 leaves the stack untouched, so the 11 entry is removed here. The
        // following CloseDialog then handles whichever entry is now on top, or does nothing if the
        // stack is empty.
        if (this.dialogList.Contains(11))
        {
            this.dialogList.Remove(11);
        }

        this.CloseDialog();

        this.uiDialog = null;		
    }

    public void ChangWeaponDialog(int number, int equipOnTeam)
    {
        // This opener ignores isDiableTopInputDestoryNumber and only requires an empty stack.
        if (this.dialogList.Count == 0)
        {
            this.ChangeWeaponDialog.OpenDialog(number, equipOnTeam);

            this.openButton = false;

            this.SetEnableOptions(false);

            this.dialogList.Add(6);
        }
    }

    public void ClickBackButton()
    {
        // Both managers are checked independently, so when both exist, each one receives its back
        // call.
        if (SingletonUnity<MenuUIManager>.HasInstance && this.isDiableTopInputDestoryNumber < 2)
        {
            SingletonUnity<MenuUIManager>.Instance.BackPreState();
        }

		if(SingletonUnity<GameInUIManager>.HasInstance && this.isDiableTopInputDestoryNumber < 2)
		{
			SingletonUnity<GameInUIManager>.Instance.BackState(true);
		}
    }

    public void ClickBuyEnergy()
    {
        // The interstitial is requested on every tap, whether or not the energy dialog is then
        // allowed to open.
        CytarenSdk.Instance.ShowInterstitial();
        {
            if (this.dialogList.Count == 0 && this.isDiableTopInputDestoryNumber == 0)
            {
                this.BuyEnergyDialog.OpenDialog();
                // Saves the options button's current visibility before SetEnableOptions(false)
                // hides it.
                this.openButton = this.OptionObj.active;
                this.SetEnableOptions(false);
                this.dialogList.Add(2);
                SingletonDontDestoryUnity<GameManger>.Instance.DisableFeatureView();
            }
        }
    }

    public void ClickBuyDiamond()
    {
        if (this.dialogList.Count == 0 && this.isDiableTopInputDestoryNumber == 0)
        {
            this.BuyCoinDialog.OpenDialog(1);
            this.openButton = this.OptionObj.active;
            this.SetEnableOptions(false);
            dialogList.Add(0);
            SingletonDontDestoryUnity<GameManger>.Instance.DisableFeatureView();
            SingletonDontDestoryUnity<GameManger>.Instance.FlurrySend(GameManger.string_24, GameManger.string_25, PlayerDataManager.GetPlayerLevel().ToString());
        }
        else if (this.dialogList.Contains(0))
        {
            this.BuyCoinDialog.OpenDialog(1);
        }
    }

    public void ClickBuyMoney()
    {
        // The counter check comes before everything else, so while input is blocked even an
        // already open buy-coin dialog is not reopened, unlike in ClickBuyDiamond.
        if (this.isDiableTopInputDestoryNumber != 0)
        {
            return;
        }
        if (this.dialogList.Count == 0)
        {
            this.BuyCoinDialog.OpenDialog(0);
            this.openButton = this.OptionObj.active;
            this.SetEnableOptions(false);
            dialogList.Add(0);
            SingletonDontDestoryUnity<GameManger>.Instance.DisableFeatureView();
            SingletonDontDestoryUnity<GameManger>.Instance.FlurrySend(GameManger.string_24, GameManger.string_26, PlayerDataManager.GetPlayerLevel().ToString());
        }
        else
        {
            if (this.dialogList.Contains(0))
            {
                this.BuyCoinDialog.OpenDialog(0);
            }
        }
    }

    public void OnEnable()
    {
    }

    public void OnDisable()
    {
    }

    public void GetFreeCoin(int gold)
    {
        PlayerDataManager.AddCoinsOne(1000);
        PlayerDataManager.AddConisTwo(10);
        PlayerDataManager.Save();
    }

    /// <summary>
    /// Has no empty-stack or counter check, so the in-game shop stacks over any dialog; closing it
    /// resumes the pause screen only when nothing remains beneath.
    /// </summary>
    public void ClickGameInBuyBattery()
    {
        this.GameInBuy.OpenDialog(1);
        this.dialogList.Add(3);
    }

    public void ClickGameInBuyDrink()
    {
        this.GameInBuy.OpenDialog(0);
        this.dialogList.Add(3);
    }

    public void ClickOptions()
    {
        if (this.dialogList.Count == 0 && this.isDiableTopInputDestoryNumber == 0)
        {
            this.Option.OpenDialog();
            this.openButton = this.OptionObj.active;
            this.SetEnableOptions(false);
            this.dialogList.Add(4);
        }
    }
	
	public void ClikcHelpOverDialog()
	{
		 if (this.dialogList.Count == 0 && this.isDiableTopInputDestoryNumber == 0)
        {
			// Lazily instantiates the prefab under the first UIRoot and keeps the component for
			// reuse.
			if(UIHelpDialog == null)
			{
				GameObject obj = GameObject.Instantiate(Resources.Load("UIOrganTipsDialog")) as GameObject;
        		obj.transform.parent = UIRoot.list[0].transform;
         		obj.transform.localScale = Vector3.one;
				UIHelpDialog = obj.GetComponent<UIOrganTipsDialog>();
			}
			UIHelpDialog.OpenDialog();
            this.openButton = false;
            // Order matters: SetBkAndOptionEnable(false) hides both objects, then
            // SetEnableOptions(false) turns BkObj back on, so the help dialog ends with the
            // backdrop shown and options hidden. ClikcPreOverDialog calls them in the reverse
            // order and ends with both hidden.
            this.SetBkAndOptionEnable(false);
            this.SetEnableOptions(false);			
            this.dialogList.Add(13);
        }
	}

    public void ClikcPreOverDialog()
    {
        if (this.dialogList.Count == 0 && this.isDiableTopInputDestoryNumber == 0)
        {
            this.UseSummoner.OpenDialog();
            this.openButton = false;
            this.SetEnableOptions(false);
            this.SetBkAndOptionEnable(false);
            this.dialogList.Add(5);
        }
    }

    /// <summary>
    /// Pops and closes only the topmost dialog and does nothing on an empty stack. Each case
    /// removes the entry before calling the dialog's close method, so the stack is already shorter
    /// when that method runs.
    /// </summary>
    public void CloseDialog()
    {
        int count = this.dialogList.Count;

        if (count != 0)
        {
            int type = this.dialogList[count - 1];

            switch (type)
            {
                case 0:
                    {
                        this.dialogList.RemoveAt(count - 1);
                        this.BuyCoinDialog.CloseDialog();

                        break;
                    }
                case 1:
                    {
                        this.dialogList.RemoveAt(count - 1);
                        this.gameOverBuyCoinDialog.CloseDialog();

                        // In the pre-over state the summoner dialog remains beneath with the bar
                        // hidden. ClickBuyUse had shown BkObj through SetEnableOptions(false), so
                        // both objects are hidden again here.
                        if (SingletonUnity<GameInUIManager>.HasInstance && SingletonUnity<GameInUIManager>.Instance.CurrentState == GameInUIManager.State.GamePreOverState)
                        {
                            this.SetBkAndOptionEnable(false);
                        }

                        break;
                    }
                case 2:
                    {
                        this.dialogList.RemoveAt(count - 1);
                        this.BuyEnergyDialog.CloseDialog();

                        break;
                    }
                case 3:
                    {
                        this.dialogList.RemoveAt(count - 1);
                        this.GameInBuy.CloseDialog();

                        // Resumes the pause screen only when the in-game shop was the last open
                        // dialog.
                        if (this.dialogList.Count == 0)
                        {
                            SingletonUnity<GameInUIManager>.Instance.ReturnPause();
                        }
                        break;
                    }
                case 4:
                    {
                        this.dialogList.RemoveAt(count - 1);
                        this.Option.CloseDialog();

                        break;
                    }
                case 5:
                    {
                        this.dialogList.RemoveAt(count - 1);
                        this.UseSummoner.CloseDialog();

                        break;
                    }
                case 6:
                    {
                        this.dialogList.RemoveAt(count - 1);
                        this.ChangeWeaponDialog.CloseDialog();

                        break;
                    }
                case 7:
                    {
                        this.dialogList.RemoveAt(count - 1);
                        this.uiPlayerLevelUp.CloseDialog();
                        break;
                    }
                case 8:
                    {
                        this.dialogList.RemoveAt(count - 1);
                        this.ImportTipsDialog.CloseDialog();
                        break;
                    }
                case 9:
                    {
                        this.dialogList.RemoveAt(count - 1);
                        this.uiFiveStarDialog.CloseDialog();
                        break;
                    }
                case 10:
                    {
                        this.dialogList.RemoveAt(count - 1);
                        this.uiUpgradeTipsDialog.CloseDialog();
                        break;
                    }
                // Leaves the entry in place, because YesNotify and CancelNotify remove code 11
                // themselves before calling CloseDialog.
                case 11:
                    {
                        break;
                    }
                case 12:
                    {
                        this.dialogList.RemoveAt(count - 1);
                        this.uiMissionTips.CloseDialog();
                        break;
                    }
                case 13:
                    {
                        this.dialogList.RemoveAt(count - 1);
                        // UIHelpDialog is created lazily, so it may be null here.
                        if (this.UIHelpDialog != null)
                        {
                            this.UIHelpDialog.CloseDialog();
                        }
                        break;
                    }
                // Any other code is simply popped without closing a dialog.
                default:
                    {
                        this.dialogList.RemoveAt(count - 1);
                        break;
                    }
            }

            // This restore runs only after the last dialog closes: the backdrop is shown and
            // options hidden, and options return only in the main menu state.
            if (this.dialogList.Count == 0)
            {
                this.SetEnableOptions(false);

                if (SingletonUnity<MenuUIManager>.HasInstance)
                {
                    SingletonUnity<MenuUIManager>.Instance.SetBackButtonEnable(true);

                    // In the mission and weapon states the feature view is shown with argument 0;
                    // Boolean_1 is true at this point because the stack is already empty.
                    if (SingletonUnity<MenuUIManager>.Instance.CurrentState != MenuUIManager.UIState.ShowMissionState && SingletonUnity<MenuUIManager>.Instance.CurrentState != MenuUIManager.UIState.ShowWeaponState)
                    {
                        if (SingletonUnity<MenuUIManager>.Instance.CurrentState == MenuUIManager.UIState.ShowMenuState)
                        {
                            this.SetEnableOptions(true);
                        }
                    }
                    else if (SingletonUnity<UITopMenu>.Instance.Boolean_1)
                    {
                        SingletonDontDestoryUnity<GameManger>.Instance.showFeatureView(0);
                    }
                }

                // While the game is paused, the feature view is shown with argument 1.
                if (SingletonUnity<GameInUIManager>.HasInstance && SingletonUnity<GameInUIManager>.Instance.CurrentState == GameInUIManager.State.GamePauseState)
                {
                    SingletonDontDestoryUnity<GameManger>.Instance.showFeatureView(1);
                }
            }
        }
    }

    /// <summary>
    /// Reads every displayed value straight from PlayerDataManager, so the coin labels jump to the
    /// stored totals with no animation.
    /// </summary>
    private void InitInfo()
    {
        this.ShowConisOne();
        this.ShowConisTwo();
        this.ShowPlayerLevel();
        this.InitPlayEneryShow();
        this.isInit = true;
    }

    /// <summary>
    /// Only an existing buy-coin entry (code 0) blocks this, so it can open on top of other dialogs
    /// and stack over the summoner dialog, for example [5, 1].
    /// </summary>
    public void OpenBuyCoinDialog(int type, int needNumber)
    {
        if (!this.dialogList.Contains(0))
        {
            this.openButton = this.OptionButton.active;
            this.dialogList.Add(1);
            this.gameOverBuyCoinDialog.OpenDialog(type, needNumber);
        }
    }

    public void OpenFiveStarTips()
    {
        // The prefab is instantiated and registered as code 9 without any open call; CloseDialog
        // reaches it later through uiFiveStarDialog.
        if (this.dialogList.Count == 0)
        {
            if (uiFiveStarDialog == null)
            {
                GameObject obj = GameObject.Instantiate(Resources.Load("UIFiveStarDialog")) as GameObject;
                obj.transform.parent = UIRoot.list[0].transform;
                obj.transform.localScale = Vector3.one;
                uiFiveStarDialog = obj.GetComponent<UIFiveStarDialog>();
            }
            this.openButton = false;
            this.SetEnableOptions(false);
            this.dialogList.Add(9);
            SingletonDontDestoryUnity<GameManger>.Instance.FlurrySend(GameManger.string_33);
        }
    }

    public void OpenLevelUpDialog()
    {
        // The level-up dialog opens only in-game, when GameInUIManager exists.
        if (this.dialogList.Count == 0 && SingletonUnity<GameInUIManager>.HasInstance)
        {
            this.uiPlayerLevelUp.OpenDialog();
            this.openButton = false;
            this.SetEnableOptions(false);
            this.dialogList.Add(7);
        }
    }

    /// <summary>
    /// Has no stack check, so the mission tip is pushed over any open dialog.
    /// </summary>
    public void OpenTips(LevelData levelData, UIWidget uiwidget)
    {
        this.openButton = false;
        this.SetEnableOptions(false);
        this.dialogList.Add(12);
        this.uiMissionTips.ShowTips(levelData, uiwidget);
    }

    public void OpenUpgradeTips()
    {
        if (this.dialogList.Count == 0)
        {
            // UIUpgradeTipsDialog.CloseDialog destroys its GameObject, and Unity's null comparison
            // then treats this reference as null, so every opening instantiates a fresh prefab.
            if (uiUpgradeTipsDialog == null)
            {
                GameObject obj = GameObject.Instantiate(Resources.Load("UIUpgradeTipsDialog")) as GameObject;
                obj.transform.parent = UIRoot.list[0].transform;
                obj.transform.localScale = Vector3.one;
                uiUpgradeTipsDialog = obj.GetComponent<UIUpgradeTipsDialog>();
            }
            this.openButton = false;
            this.SetEnableOptions(false);
            this.dialogList.Add(10);
        }
    }

    /// <summary>
    /// Shows or hides the backdrop and options together, and does nothing while the top bar itself
    /// is inactive.
    /// </summary>
    public void SetBkAndOptionEnable(bool enable)
    {
        if (base.gameObject.active)
        {
            this.BkObj.SetActive(enable);
            this.OptionObj.SetActive(enable);
        }
    }

    /// <summary>
    /// Backdrop and options toggle opposite each other: false shows BkObj and hides OptionObj.
    /// </summary>
    public void SetEnableOptions(bool enable)
    {
        if (base.gameObject.active)
        {
            this.BkObj.SetActive(!enable);
            this.OptionObj.SetActive(enable);
        }
    }

    public void SetEnergyDepth()
    {
    }

    /// <summary>
    /// Start performs the first fill; later shows refresh only after that, so the labels pick up
    /// values that changed while the bar was hidden.
    /// </summary>
    public void SetTopShow(bool show)
    {
        NGUITools.SetActive(base.gameObject, show);
        if (show && this.isInit)
        {
            this.InitInfo();
        }
    }

    public void ShowConisOne()
    {
        // Also resets the displayed count to the stored total, leaving UpdateCoins nothing to
        // animate.
        tempStrBuilder.Length = 0;
        this.coinNumberOne = PlayerDataManager.GetCurrentCoinsOne();
        tempStrBuilder.AppendFormat("{0}", PlayerDataManager.GetCurrentCoinsOne());
        this.LabelInfo0.text = tempStrBuilder.ToString();
    }

    public void ShowConisTwo()//显示钻石
    {
        tempStrBuilder.Length = 0;
        this.coinNumberTwo = PlayerDataManager.GetCurrentCoinsTwo();
        tempStrBuilder.AppendFormat("{0}", PlayerDataManager.GetCurrentCoinsTwo());
        this.LabelInfo1.text = tempStrBuilder.ToString();
    }

    /// <summary>
    /// Shows the notification only when ReadNotificationTips allows it, then records it through
    /// SaveNotificationTips and logs an event chosen by whether type is 0.
    /// </summary>
    public void ShowNotifyTips(int type)
    {
        if (PlayerDataManager.ReadNotificationTips(type))
        {
            this.ShowNotifyTipsDialog(type);

            PlayerDataManager.SaveNotificationTips(type);

            if (type == 0)
            {
                SingletonDontDestoryUnity<GameManger>.Instance.FlurrySend(GameManger.string_17, GameManger.string_18, PlayerDataManager.GetPlayerLevel().ToString());
            }
            else
            {
                SingletonDontDestoryUnity<GameManger>.Instance.FlurrySend(GameManger.string_2, GameManger.string_3, PlayerDataManager.GetPlayerLevel().ToString());
            }
        }
    }

    public void YesNotify(object obj)
    {
        int type = (int)obj - 11;

        PlayerDataManager.SaveNotification(type, true);

        if (this.dialogList.Contains(11))
        {
            this.dialogList.Remove(11);
        }

        this.CloseDialog();

        this.uiDialog = null;

        if (type == 0)
        {
            SingletonDontDestoryUnity<GameManger>.Instance.FlurrySend(GameManger.string_17, GameManger.string_19, PlayerDataManager.GetPlayerLevel().ToString());
        }
        else
        {
            SingletonDontDestoryUnity<GameManger>.Instance.FlurrySend(GameManger.string_2, GameManger.string_4, PlayerDataManager.GetPlayerLevel().ToString());
        }
	}

    public void ShowNotifyTipsDialog(int type)
    {
        // The dialog is created and wired only while uiDialog is null, but code 11 is pushed on
        // every call.
        if (this.uiDialog == null)
        {
            GameObject obj = GameObject.Instantiate(Resources.Load("UIDialog")) as GameObject;
            obj.transform.parent = UIRoot.list[0].transform;
            obj.transform.localScale = Vector3.one;
            uiDialog = obj.GetComponent<UiDialog>();

            // Passes type + 11 as the callback argument; both handlers subtract 11 to recover the
            // type.
            this.uiDialog.InitDialog(this.YesNotify, this.CancelNotify, new object[] { type + 11 });
        }

        this.openButton = false;
        this.SetEnableOptions(false);
        this.dialogList.Add(11);
    }

    public void InitPlayEneryShow()
    {
        // Each icon stands for two energy units through integer division: energy 7 gives 7 / 2 = 3
        // active icons.
        playerEnergy = PlayerDataManager.GetPlayerEnergy();

        for (int i = 0; i < EnergyIcons.Length; i++)
        {
            if (i < playerEnergy / 2)
            {
                EnergyIcons[i].SetActive(true);
            }
            else
            {
                EnergyIcons[i].SetActive(false);
            }
        }
    }

    public void ShowPlayerEnery()
    {
        if (playerEnergy != PlayerDataManager.GetPlayerEnergy())
        {
            // A positive minus means energy dropped: going from 10 to 8 gives minus 2, and the
            // effect label reads -2. A rise only redraws the icons.
            int minus = playerEnergy - PlayerDataManager.GetPlayerEnergy();
            if (minus > 0)
            {
                EnergyEff.SetActive(true);
                EnergyEff.GetComponentInChildren<UILabel>().text = (-minus).ToString();
            }

            playerEnergy = PlayerDataManager.GetPlayerEnergy();

            for (int i = 0; i < EnergyIcons.Length; i++)
            {        				
				if (i < playerEnergy/2)
                {
                    EnergyIcons[i].SetActive(true);
                }
                else
                {
                    EnergyIcons[i].SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Hides the change label that ShowPlayerEnery activated.
    /// </summary>
    public void EneryEffectFinished()
    {
        EnergyEff.SetActive(false);
    }

    public void ShowPlayerLevel()
    {
        tempStrBuilder.Length = 0;
        tempStrBuilder.AppendFormat("{0}", PlayerDataManager.GetPlayerLevel());
        this.LabelInfo2.text = tempStrBuilder.ToString();

        ShowPlayerProgress();
    }

    /// <summary>
    /// Writes the slider only when it differs from the stored progress by more than 0.001.
    /// </summary>
    public void ShowPlayerProgress()
    {
        float f=PlayerDataManager.GetPlayerLevelProgress();
        if(Mathf.Abs(SliderLevel.value-f)>0.001f)
        {
            SliderLevel.value =f;
        }
    }

    public void ShowSpeedUpTips(Action<object> fun0, Action<object> fun1, params object[] ob)
    {
        // Forwards both callbacks and the arguments to ImportTipsDialog and pushes code 8.
        if (this.dialogList.Count == 0 && this.isDiableTopInputDestoryNumber == 0)
        {
            this.ImportTipsDialog.OpenDialog(fun0, fun1, ob);
            this.openButton = this.OptionObj.active;
            this.SetEnableOptions(false);
            this.dialogList.Add(8);
        }
    }

    public void Toast(AchievementData achievementData, float delayTime)
    {        
        if (this.toastObj == null)
        {
            // Created once under the first UIRoot and reused for later toasts.
            this.toastObj = GameObject.Instantiate(Resources.Load("ToastAchievementDialog")) as GameObject;
            this.toastObj.transform.parent = UIRoot.list[0].transform;
            this.toastObj.transform.localScale = Vector3.one;
        }

        this.toastObj.SetActive(true);

        // Init runs only if the prefab carries a ToastAchievementDialog component.
        ToastAchievementDialog	achievementDialog = this.toastObj.GetComponent<ToastAchievementDialog>();
				
        if (achievementDialog != null)
        {
            achievementDialog.Init(achievementData, delayTime);
        }
    }

    void Update()
    {       
        // Energy is updated before it is drawn, so the icons and the change effect show this
        // frame's value.
        PlayerDataManager.UpdatePlayerEnergy();
        ShowPlayerEnery();
        UpdateCoins();
    }

    /// <summary>
    /// Moves each displayed count toward its stored total by one twentieth of the remaining gap per
    /// frame, with a minimum step of 50 for the first currency and 3 for the second, clamped so it
    /// never overshoots. Example: shown 1000 and stored 5000 give a step of 4000 / 20 = 200, then
    /// 3800 / 20 = 190 next frame. The step keeps shrinking until the minimum of 50 takes over and
    /// the last step lands exactly on 5000.
    /// </summary>
    public void UpdateCoins()
    {
        if (this.coinNumberOne != PlayerDataManager.GetCurrentCoinsOne())
        {
            this.coinNumberOneOffset = Mathf.Clamp(Mathf.Abs(this.coinNumberOne - PlayerDataManager.GetCurrentCoinsOne()) / 20, 50, int.MaxValue);

            if (this.coinNumberOne > PlayerDataManager.GetCurrentCoinsOne())
            {
                this.coinNumberOne -= this.coinNumberOneOffset;

                if (this.coinNumberOne < PlayerDataManager.GetCurrentCoinsOne())
                {
                    this.coinNumberOne = PlayerDataManager.GetCurrentCoinsOne();
                }
            }
            else
            {
                this.coinNumberOne += this.coinNumberOneOffset;

                if (this.coinNumberOne > PlayerDataManager.GetCurrentCoinsOne())
                {
                    this.coinNumberOne = PlayerDataManager.GetCurrentCoinsOne();
                }
            }

            this.tempStrBuilder.Length = 0;
            this.tempStrBuilder.AppendFormat("{0}", this.coinNumberOne);
            this.LabelInfo0.text = this.tempStrBuilder.ToString();
        }

        if (this.coinNumberTwo != PlayerDataManager.GetCurrentCoinsTwo())
        {
            // For a gap of 40, 40 / 20 = 2 is raised to the minimum of 3.
            this.coinNumberTwoOffset = Mathf.Clamp(Mathf.Abs(this.coinNumberTwo - PlayerDataManager.GetCurrentCoinsTwo()) / 20, 3, int.MaxValue);

            if (this.coinNumberTwo > PlayerDataManager.GetCurrentCoinsTwo())
            {
                this.coinNumberTwo -= this.coinNumberTwoOffset;

                if (this.coinNumberTwo < PlayerDataManager.GetCurrentCoinsTwo())
                {
                    this.coinNumberTwo = PlayerDataManager.GetCurrentCoinsTwo();
                }
            }
            else
            {
                this.coinNumberTwo += this.coinNumberTwoOffset;

                if (this.coinNumberTwo > PlayerDataManager.GetCurrentCoinsTwo())
                {
                    this.coinNumberTwo = PlayerDataManager.GetCurrentCoinsTwo();
                }
            }

            this.tempStrBuilder.Length = 0;
            this.tempStrBuilder.AppendFormat("{0}", this.coinNumberTwo);
            this.LabelInfo1.text = this.tempStrBuilder.ToString();
        }
    }
}
