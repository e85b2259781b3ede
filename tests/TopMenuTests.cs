/*
 * Drives the top bar and its dialogs through the host's scenes and commands, checking what each
 * button does to the stored values, the dialog stack and the screen states. Each test starts from
 * the constructor's clean slate: no scene, no GameManger and empty prefs. Most tests call
 * Host.Start first, since the bar and the managers exist only after its two frames; tests that
 * only touch PlayerDataManager need no scene. Log captures console output so the event and SDK
 * lines the game prints can be checked.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game keeps static state (singletons, PlayerPrefs).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TopMenuTests
{
	public TopMenuTests()
	{
		// Ends the last test's scenes, GameManger too, before its saved data is cleared.
		Application.sceneBuilder = scene => { };
		// A level named "" whose builder builds nothing: the frame destroys every unkept root
		// object, so the old scene goes and nothing replaces it.
		Application.LoadLevel("");
		Application.Frame(0);
		if (SingletonDontDestoryUnity<GameManger>.HasInstance)
		{
			// Whatever the unload keeps would carry into the next Host.Start, which makes a
			// GameManger only when none exists.
			UnityEngine.Object.Destroy(SingletonDontDestoryUnity<GameManger>.Instance.gameObject);
		}
		PlayerPrefs.DeleteAll();
	}

	static UITopMenu Top { get { return SingletonUnity<UITopMenu>.Instance; } }

	static GameInUIManager Game { get { return SingletonUnity<GameInUIManager>.Instance; } }

	static MenuUIManager Menu { get { return SingletonUnity<MenuUIManager>.Instance; } }

	/// <summary>
	/// The prefs the revive dialog reads, such as Summoner and CoinsTwo, are set before this call
	/// in each test.
	/// </summary>
	static void LoadRevive(string scene)
	{
		Host.Start(scene);
		Game.SetState(GameInUIManager.State.GamePreOverState);
		Top.ClikcPreOverDialog();
	}

	static string Log(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			action();
		}
		finally
		{
			// Restored in finally so that a failing action doesn't leave later output captured.
			Console.SetOut(console);
		}
		return log.ToString();
	}

	static bool[] Shown(GameObject[] objects)
	{
		// active is each object's own flag, not whether its parents show.
		return objects.Select(obj => obj.active).ToArray();
	}

	[Fact]
	public void TopBarShowsTheSavedValuesAndReloadsThemWhenShown()
	{
		PlayerPrefs.SetInt("CoinsOne", 500);
		PlayerPrefs.SetInt("CoinsTwo", 7);
		PlayerPrefs.SetInt("PlayerLevel", 3);
		PlayerPrefs.SetFloat("PlayerLevelProgress", 0.5f);
		PlayerPrefs.SetInt("Energy", 7);
		Host.Start("Menu");
		Assert.Equal(new[] { "500", "7", "3" }, new[] { Top.LabelInfo0.text, Top.LabelInfo1.text, Top.LabelInfo2.text });
		Assert.Equal(0.5f, Top.SliderLevel.value);
		// Seven points of energy show three of the five icons.
		Assert.Equal(3, Top.EnergyIcons.Count(icon => icon.active));
		PlayerPrefs.SetInt("CoinsOne", 900);
		// Hiding and showing the bar rereads the prefs, so 900, set after the scene started,
		// appears only then.
		Top.SetTopShow(false);
		Top.SetTopShow(true);
		Assert.Equal("900", Top.LabelInfo0.text);
	}

	[Fact]
	public void ShownBalancesCountTowardTheNewBalanceFrameByFrame()
	{
		Host.Start("Menu");
		PlayerDataManager.AddCoinsOne(4000);
		PlayerDataManager.AddConisTwo(100);
		Application.Frame(0);
		// One frame moves 0 to 4000 coins to 200 and 0 to 100 diamonds to 5, a twentieth of each
		// gap; a hundred more frames reach both targets.
		Assert.Equal(("200", "5"), (Top.LabelInfo0.text, Top.LabelInfo1.text));
		for (int i = 0; i < 100; i++)
		{
			Application.Frame(0);
		}
		Assert.Equal(("4000", "100"), (Top.LabelInfo0.text, Top.LabelInfo1.text));
	}

	[Theory]
	[InlineData(0, 30, "30", 0, 40, "3")]
	[InlineData(1000, 100, "950", 100, 99, "99")]
	public void CoinCountStepsAtLeastItsMinimumAndStopsOnTheTarget(int coinsFrom, int coinsTo, string coinsShown, int diamondsFrom, int diamondsTo, string diamondsShown)
	{
		PlayerPrefs.SetInt("CoinsOne", coinsFrom);
		PlayerPrefs.SetInt("CoinsTwo", diamondsFrom);
		Host.Start("Menu");
		// Changed after the scene started, so one UpdateCoins call shows a single step toward the
		// new values.
		PlayerPrefs.SetInt("CoinsOne", coinsTo);
		PlayerPrefs.SetInt("CoinsTwo", diamondsTo);
		Top.UpdateCoins();
		Assert.Equal((coinsShown, diamondsShown), (Top.LabelInfo0.text, Top.LabelInfo1.text));
	}

	[Fact]
	public void FreeCoinsAddAThousandCoinsAndTenDiamondsAndSaveThem()
	{
		// Deleted first so the file holds only what GetFreeCoin saved: 5 + 1000 coins and 0 + 10
		// diamonds.
		File.Delete("PlayerPrefs.txt");
		PlayerPrefs.SetInt("CoinsOne", 5);
		Host.Start("Menu");
		Top.GetFreeCoin(0);
		string saved = File.ReadAllText("PlayerPrefs.txt");
		Assert.Contains("CoinsOne=1005", saved);
		Assert.Contains("CoinsTwo=10", saved);
	}

	[Fact]
	public void EnergyRefillsOverTimeAndADropShowsItsEffect()
	{
		PlayerPrefs.SetInt("Energy", 3);
		// EnergyTime holds Unix seconds; a day ago refills energy to its cap of 10, and all five
		// icons show.
		PlayerPrefs.SetString("EnergyTime", (DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 86400).ToString());
		Host.Start("Level1");
		Assert.Equal(5, Top.EnergyIcons.Count(icon => icon.active));
		PlayerPrefs.SetInt("Energy", 6);
		Application.Frame(0);
		// Energy went from 10 to 6, so three icons show and the effect label reads the change, -4,
		// until EneryEffectFinished hides it.
		Assert.Equal(3, Top.EnergyIcons.Count(icon => icon.active));
		Assert.True(Top.EnergyEff.active);
		Assert.Equal("-4", Top.EnergyEff.GetComponentInChildren<UILabel>().text);
		Top.EneryEffectFinished();
		Assert.False(Top.EnergyEff.active);
	}

	[Fact]
	public void EnergyRefillsAPointPerIntervalKeepsTheRestAndStopsAtFull()
	{
		long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		PlayerPrefs.SetInt("Energy", 3);
		PlayerPrefs.SetString("EnergyTime", (now - 1500).ToString());
		PlayerDataManager.UpdatePlayerEnergy();
		Assert.Equal(5, PlayerDataManager.GetPlayerEnergy());
		// Energy rose from 3 to 5 out of 1500 s with 300 s kept, so two points took 1200 s, 600 s
		// each, and EnergyTime advances by that much rather than to now.
		Assert.Equal((now - 300).ToString(), PlayerPrefs.GetString("EnergyTime"));
		PlayerPrefs.SetInt("Energy", 9);
		PlayerPrefs.SetString("EnergyTime", (now - 86400).ToString());
		PlayerDataManager.UpdatePlayerEnergy();
		// Nine plus a day's refill stops at 10.
		Assert.Equal(10, PlayerDataManager.GetPlayerEnergy());
	}

	[Fact]
	public void ShopOpensOnItsPageAndSwitchesPageWhileOpen()
	{
		Host.Start("Menu");
		string log = Log(() => Host.Command("TopMenu ClickBuyMoney"));
		Assert.Contains("feature view hidden", log);
		Assert.Contains("Flurry string_24 string_26=1", log);
		Assert.Equal(new[] { true, false }, Shown(Top.BuyCoinDialog.Pages));
		// On the open shop this switches to the Diamonds page instead of opening a second dialog.
		Host.Command("TopMenu ClickBuyDiamond");
		Assert.Contains("dialog UIBuyCoins: Diamonds", Host.Show());
		Top.CloseDialog();
		Assert.True(Top.Boolean_1);
		Assert.False(Top.BuyCoinDialog.gameObject.active);
		// Opened from the diamond button the event key is string_25, not string_26 as from the
		// coin button.
		Assert.Contains("Flurry string_24 string_25=1", Log(Top.ClickBuyDiamond));
		// The coin button on the open shop switches back to the Coins page.
		Top.ClickBuyMoney();
		Assert.Equal(new[] { true, false }, Shown(Top.BuyCoinDialog.Pages));
	}

	[Fact]
	public void EnergyDialogOpensWithTheInterstitialRequested()
	{
		Host.Start("Menu");
		Assert.Contains("CytarenSdk: interstitial", Log(Top.ClickBuyEnergy));
		Assert.True(Top.BuyEnergyDialog.gameObject.active);
	}

	[Fact]
	public void InGameShopOpensOnItsPageAndClosingTheLastReturnsToPause()
	{
		Host.Start("Level1");
		Top.ClickGameInBuyBattery();
		Assert.Equal(new[] { false, true }, Shown(Top.GameInBuy.Pages));
		Top.ClickGameInBuyDrink();
		Assert.Equal(new[] { true, false }, Shown(Top.GameInBuy.Pages));
		Top.CloseDialog();
		Assert.Equal(GameInUIManager.State.GamePlayingState, Game.CurrentState);
		Top.CloseDialog();
		Assert.Equal(GameInUIManager.State.GamePauseState, Game.CurrentState);
	}

	[Fact]
	public void OptionsDialogOpens()
	{
		Host.Start("Menu");
		Top.ClickOptions();
		Assert.True(Top.Option.gameObject.active);
	}

	[Fact]
	public void HelpDialogIsMadeOnceAndClosesThroughTheStack()
	{
		Host.Start("Menu");
		Top.ClikcHelpOverDialog();
		UIOrganTipsDialog help = Top.UIHelpDialog;
		Assert.True(help.gameObject.active);
		// Built from the prefab with no parent, yet it ends up under the UI root.
		Assert.Same(UIRoot.list[0].transform, help.transform.parent);
		Top.CloseDialog();
		Assert.False(help.gameObject.active);
		Assert.True(Top.Boolean_1);
		Top.ClikcHelpOverDialog();
		// The second open reuses the hidden dialog instead of instantiating the prefab again.
		Assert.Same(help, Top.UIHelpDialog);
		Assert.True(help.gameObject.active);
	}

	[Fact]
	public void ChangeWeaponDialogShowsTheWeaponAndTeamSlot()
	{
		Host.Start("Menu");
		Top.ChangWeaponDialog(3, 1);
		Assert.True(Top.ChangeWeaponDialog.gameObject.active);
		Assert.Equal("Weapon 3, team slot 1", Top.ChangeWeaponDialog.InfoLabel.text);
	}

	[Fact]
	public void LevelUpDialogOpensInALevelOnly()
	{
		PlayerPrefs.SetInt("PlayerLevel", 4);
		Host.Start("Menu");
		// In the menu scene the dialog stays closed; in a level it opens and shows PlayerLevel, 4.
		Top.OpenLevelUpDialog();
		Assert.False(Top.uiPlayerLevelUp.gameObject.active);
		Host.Start("Level1");
		Top.OpenLevelUpDialog();
		Assert.True(Top.uiPlayerLevelUp.gameObject.active);
		Assert.Equal("4", Top.uiPlayerLevelUp.LevelLabel.text);
	}

	[Fact]
	public void RatingPromptIsDestroyedOnCloseAndMadeAnewOnOpen()
	{
		Host.Start("Menu");
		Assert.Contains("Flurry string_33", Log(Top.OpenFiveStarTips));
		GameObject first = GameObject.Find("UIFiveStarDialog(Clone)");
		Assert.True(first.active);
		Top.CloseDialog();
		// True through the stub's == on a destroyed object, so closing destroyed the prompt rather
		// than hiding it.
		Assert.True(first == null);
		Top.OpenFiveStarTips();
		GameObject second = GameObject.Find("UIFiveStarDialog(Clone)");
		Assert.NotSame(first, second);
		Assert.True(second.active);
	}

	[Fact]
	public void UpgradeTipsNoClosesThemAndOkLeavesTheLevelForTheUpgradeShop()
	{
		Host.Start("Level1");
		Top.OpenUpgradeTips();
		// No destroys the tips and leaves the stack empty.
		GameObject.Find("UIUpgradeTipsDialog(Clone)").GetComponent<UIUpgradeTipsDialog>().ClickNo();
		Assert.True(Top.Boolean_1);
		Assert.True(GameObject.Find("UIUpgradeTipsDialog(Clone)") == null);
		Top.OpenUpgradeTips();
		Host.Command("UIUpgradeTipsDialog(Clone) ClickoK");
		// Three frames cover the load of the menu and the menu's Start, which takes its state from
		// GameManger's MenuStartState.
		for (int i = 0; i < 3; i++)
		{
			Application.Frame(0);
		}
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(MenuUIManager.UIState.ShopWeaponUpgradeState, Menu.CurrentState);
	}

	[Fact]
	public void NotificationIsAskedOnceAndYesClosesItAndWhatLayUnder()
	{
		Host.Start("Menu");
		Top.ClickOptions();
		Assert.Contains("Flurry string_2 string_3=1", Log(() => Top.ShowNotifyTips(1)));
		Top.CloseDialog();
		Assert.True(Top.Option.gameObject.active);
		// Yes saves Notification1 as "1", destroys the question and also closes the options dialog
		// that lay under it, leaving the stack empty.
		Assert.Contains("Flurry string_2 string_4=1", Log(() => Host.Command("UIDialog(Clone) ClickYes")));
		Assert.Equal("1", PlayerPrefs.GetString("Notification1"));
		Assert.True(Top.Boolean_1);
		Assert.False(Top.Option.gameObject.active);
		Assert.True(GameObject.Find("UIDialog(Clone)") == null);
		// With Notification1 saved, asking again opens nothing.
		Top.ShowNotifyTips(1);
		Assert.True(Top.Boolean_1);
	}

	[Fact]
	public void CancellingTheFirstNotificationTypeSavesItOff()
	{
		Host.Start("Menu");
		Assert.Contains("Flurry string_17 string_18=1", Log(() => Top.ShowNotifyTips(0)));
		GameObject.Find("UIDialog(Clone)").GetComponent<UiDialog>().ClickCancel();
		Assert.Equal("0", PlayerPrefs.GetString("Notification0"));
		Assert.True(Top.Boolean_1);
	}

	[Fact]
	public void MissionTipsShowTheLevelAtTheWidgetOverAnOpenDialog()
	{
		Host.Start("Menu");
		Top.ClickOptions();
		UIWidget widget = new GameObject("Widget").AddComponent<UIWidget>();
		widget.transform.position = new Vector3(1, 2, 3);
		// The tips take the widget's position, y 2 here, and show the level's name; closing them
		// leaves the options dialog open.
		Top.OpenTips(new LevelData { LevelName = "Level7" }, widget);
		Assert.Equal("Level7", Top.uiMissionTips.InfoLabel.text);
		Assert.Equal(2, Top.uiMissionTips.transform.position.y);
		Top.CloseDialog();
		Assert.False(Top.uiMissionTips.gameObject.active);
		Assert.True(Top.Option.gameObject.active);
	}

	[Fact]
	public void SpeedUpQuestionCallsTheCallersCallbacks()
	{
		Host.Start("Menu");
		string answer = null;
		// Each callback receives the value passed last, 5 here, so No yields "no 5".
		Top.ShowSpeedUpTips(ob => answer = "yes " + ob, ob => answer = "no " + ob, 5);
		Assert.True(Top.ImportTipsDialog.gameObject.active);
		Top.ImportTipsDialog.ClickNo();
		Assert.Equal("no 5", answer);
		Assert.False(Top.ImportTipsDialog.gameObject.active);
		Assert.True(Top.Boolean_1);
	}

	[Fact]
	public void AchievementToastHidesAfterItsDelayAndShowsAtTheSummonerGoal()
	{
		Host.Start("Menu");
		Top.Toast(new AchievementData { Name = "First" }, 2f);
		GameObject toast = GameObject.Find("ToastAchievementDialog(Clone)");
		// With a delay of 2, 0.5 s remains after 1.5 s and the toast shows; 0.6 s more brings it
		// to -0.1 and Update hides it.
		Application.Frame(1.5f);
		Assert.True(toast.active);
		Application.Frame(0.6f);
		Assert.False(toast.active);
		// A second toast reuses the same hidden object and shows it again.
		Top.Toast(new AchievementData { Name = "Second" }, 1f);
		Assert.True(toast.active);
		PlayerPrefs.SetInt("Summoner", 1);
		PlayerPrefs.SetInt("AchievementSummoner", 4);
		// With AchievementSummoner at 4, using a token reaches the summoner goal and shows its
		// toast; without that count, as in the next test, no toast appears.
		LoadRevive("Level1");
		Top.UseSummoner.ClickUse();
		Assert.Equal("Summoner", GameObject.Find("ToastAchievementDialog(Clone)").GetComponentInChildren<UILabel>().text);
	}

	[Fact]
	public void ReviveDialogShowsTheTokensOrThePriceAndTheLevel()
	{
		PlayerPrefs.SetInt("Summoner", 2);
		Host.Start("Level3");
		// The same steps as LoadRevive, sent as text commands, so the enum argument is parsed from
		// its name.
		Host.Command("GameInUIManager SetState GamePreOverState");
		Host.Command("TopMenu ClikcPreOverDialog");
		Assert.True(Top.UseSummoner.gameObject.active);
		// Two tokens show the count and hide the price container; with none, the price of 10 shows
		// instead, and the level text is the scene name.
		Assert.Equal("x 2 left", Top.UseSummoner.Container1LabelInfo.text);
		Assert.False(Top.UseSummoner.UiContainer2.active);
		Assert.Equal("Level3", Top.UseSummoner.LevelInfo.text);
		PlayerPrefs.SetInt("Summoner", 0);
		LoadRevive("Level3");
		Assert.False(Top.UseSummoner.UiContainer1.active);
		Assert.True(Top.UseSummoner.UiContainer2.active);
		Assert.Equal("10", Top.UseSummoner.showPriceLable.text);
	}

	[Fact]
	public void ReviveWithATokenSpendsItAndReloadsTheLevelThroughEmpty()
	{
		PlayerPrefs.SetInt("Summoner", 1);
		LoadRevive("Level3");
		Host.Command("UIUseSummoner ClickUse");
		Assert.Equal(0, PlayerDataManager.GetSummoner());
		Assert.Equal(1, PlayerPrefs.GetInt("UseAgain"));
		Assert.True(GameObject.Find("ToastAchievementDialog(Clone)") == null);
		Application.Frame(0);
		// The reload goes through Empty: one frame loads Empty, the next runs its loader, after
		// which Level3 is loaded again.
		Assert.Equal("Empty", Application.loadedLevelName);
		Application.Frame(0);
		Assert.Equal("Level3", Application.loadedLevelName);
	}

	[Fact]
	public void ReviveForDiamondsPaysOrOpensTheBuyCoinDialogOverIt()
	{
		PlayerPrefs.SetInt("CoinsTwo", 4);
		LoadRevive("Level3");
		Top.UseSummoner.ClickBuyUse();
		// 4 diamonds can't pay 10, so nothing is spent and the buy dialog opens on Diamonds,
		// asking for the 6 missing.
		Assert.Equal(4, PlayerDataManager.GetCurrentCoinsTwo());
		Assert.Equal("6", Top.gameOverBuyCoinDialog.NeedLabel.text);
		Assert.Equal(new[] { false, true }, Shown(Top.gameOverBuyCoinDialog.Pages));
		Top.CloseDialog();
		Assert.False(Top.gameOverBuyCoinDialog.gameObject.active);
		// Closing the buy dialog leaves the revive dialog open, with the bar's buttons still
		// hidden.
		Assert.True(Top.UseSummoner.gameObject.active);
		Assert.False(Top.BkObj.active || Top.OptionObj.active);
		PlayerDataManager.AddConisTwo(10);
		// 4 + 10 = 14 pays the 10 and leaves 4; the stack empties and the next frame loads Empty.
		Top.UseSummoner.ClickBuyUse();
		Assert.Equal(4, PlayerDataManager.GetCurrentCoinsTwo());
		Assert.True(Top.Boolean_1);
		Application.Frame(0);
		Assert.Equal("Empty", Application.loadedLevelName);
	}

	[Fact]
	public void DiamondsAreSpentOnlyWhenThereAreEnough()
	{
		PlayerPrefs.SetInt("CoinsTwo", 10);
		// Short by one returns -1 and spends nothing; paying exactly 10 returns 0 and leaves 0.
		Assert.Equal(-1, PlayerDataManager.UseCoinsTwo(11));
		Assert.Equal(0, PlayerDataManager.UseCoinsTwo(10));
		Assert.Equal(0, PlayerDataManager.GetCurrentCoinsTwo());
	}

	[Fact]
	public void DecliningTheReviveEndsTheGame()
	{
		LoadRevive("Level3");
		Top.UseSummoner.ClickCancel();
		Assert.False(Top.UseSummoner.gameObject.active);
		Assert.True(Top.Boolean_1);
		Assert.Equal(GameInUIManager.State.GameOverState, Game.CurrentState);
	}

	[Fact]
	public void ClosingTheLastDialogOnTheMainScreenShowsTheOptionButton()
	{
		Host.Start("Menu");
		Top.ClickOptions();
		Top.ClickBuyEnergy();
		Assert.False(Top.OptionObj.active);
		// One close shuts both dialogs; back on the main menu screen the option button and the
		// menu's back button show again, while BkObj stays hidden.
		Top.CloseDialog();
		Assert.False(Top.Option.gameObject.active);
		Assert.Equal((false, true), (Top.BkObj.active, Top.OptionObj.active));
		Assert.True(Menu.BackButton.active);
	}

	[Theory]
	[InlineData("Menu", "set_CurrentState ShowMissionState", "feature view 0")]
	[InlineData("Menu", "set_CurrentState ShopWeaponUpgradeState", null)]
	[InlineData("Level1", "SetState GamePauseState", "feature view 1")]
	[InlineData("Level1", "SetState GamePreOverState", null)]
	public void ClosingTheLastDialogShowsTheFeatureViewOnMissionAndWeaponScreensAndInPause(string scene, string state, string featureView)
	{
		Host.Start(scene);
		// set_CurrentState is the property's setter method, which SendMessage finds by name like
		// any other public method.
		Host.Command((scene == "Menu" ? "MenuUIManager " : "GameInUIManager ") + state);
		Top.ClickOptions();
		string log = Log(Top.CloseDialog);
		Assert.Equal(featureView != null, log.Contains("CytarenSdk: feature view"));
		Assert.Contains(featureView ?? "", log);
		Assert.False(Top.OptionObj.active);
	}

	[Fact]
	public void OpenersWaitForAnEmptyStackAndForEnabledInput()
	{
		Host.Start("Level1");
		// At 1 every opener below is blocked, so the stack stays empty.
		Top.isDiableTopInputDestoryNumber = 1;
		Top.ClickBuyMoney();
		Top.ClickBuyDiamond();
		Top.ClickBuyEnergy();
		Top.ClickOptions();
		Top.ClikcHelpOverDialog();
		Top.ClikcPreOverDialog();
		Top.ShowSpeedUpTips(ob => { }, ob => { }, 0);
		Assert.True(Top.Boolean_1);
		Top.isDiableTopInputDestoryNumber = 0;
		// With input on only the shop opens; every later opener finds the stack taken, so one
		// close empties it and only the bar stays active under the root.
		Top.ClickBuyMoney();
		Top.ClickBuyEnergy();
		Top.ClickOptions();
		Top.ClikcHelpOverDialog();
		Top.ClikcPreOverDialog();
		Top.ShowSpeedUpTips(ob => { }, ob => { }, 0);
		Top.ChangWeaponDialog(1, 0);
		Top.OpenLevelUpDialog();
		Top.OpenFiveStarTips();
		Top.OpenUpgradeTips();
		Top.OpenBuyCoinDialog(1, 5);
		Top.CloseDialog();
		Assert.True(Top.Boolean_1);
		Assert.Equal(new[] { "TopMenu" }, UIRoot.list[0].transform.Cast<Transform>().Where(t => t.gameObject.active).Select(t => t.gameObject.name));
	}

	[Fact]
	public void BackGoesToThePreviousScreenOrStateUnlessInputIsDisabled()
	{
		Host.Start("Menu");
		Menu.CurrentState = MenuUIManager.UIState.ShowMissionState;
		// Back is blocked at 2 but not at 1, whereas the openers above are blocked at 1.
		Top.isDiableTopInputDestoryNumber = 2;
		Top.ClickBackButton();
		Assert.Equal(MenuUIManager.UIState.ShowMissionState, Menu.CurrentState);
		Top.isDiableTopInputDestoryNumber = 1;
		Top.ClickBackButton();
		Assert.Equal(MenuUIManager.UIState.ShowMenuState, Menu.CurrentState);
		Host.Start("Level1");
		Game.SetState(GameInUIManager.State.GamePreOverState);
		Game.SetState(GameInUIManager.State.GamePauseState);
		// In a level, back from pause returns to the state before it, GamePreOverState.
		Top.ClickBackButton();
		Assert.Equal(GameInUIManager.State.GamePreOverState, Game.CurrentState);
	}

	[Fact]
	public void TopBarButtonsFollowTheirSwitchesOnlyWhileItShows()
	{
		Host.Start("Menu");
		Top.SetEnableOptions(false);
		Assert.Equal((true, false), (Top.BkObj.active, Top.OptionObj.active));
		Top.SetBkAndOptionEnable(false);
		// Switches used while the bar is hidden leave its buttons unchanged; after showing it,
		// only a new SetEnableOptions(true) brings OptionObj back, and BkObj stays off.
		Top.SetTopShow(false);
		Assert.False(Top.gameObject.active);
		Top.SetEnableOptions(true);
		Top.SetBkAndOptionEnable(true);
		Assert.Equal((false, false), (Top.BkObj.active, Top.OptionObj.active));
		Top.SetTopShow(true);
		Top.SetEnableOptions(true);
		Assert.Equal((false, true), (Top.BkObj.active, Top.OptionObj.active));
	}

	[Fact]
	public void StackTellsWhetherItIsEmptyAndWhetherTheBuyCoinDialogIsOnTop()
	{
		Host.Start("Level3");
		// Boolean_1 is true while the dialog stack is empty, and Boolean_2 while the buy coin
		// dialog is on top; a notification opened over that dialog makes Boolean_2 false again.
		Assert.True(Top.Boolean_1);
		Assert.False(Top.Boolean_2);
		Top.ClikcPreOverDialog();
		Assert.False(Top.Boolean_1);
		Assert.False(Top.Boolean_2);
		Top.OpenBuyCoinDialog(1, 6);
		Assert.True(Top.Boolean_2);
		Top.ShowNotifyTips(0);
		Assert.False(Top.Boolean_2);
	}
}
