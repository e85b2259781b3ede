/*
 * Summoner dialog offering to replay the current level, either with a stored summoner or for 10 of
 * the second currency. Both replay paths close the dialog through UITopMenu, count an achievement,
 * flag the replay and reload the level through the "Empty" scene. Cancel closes the dialog and
 * moves the game to the game-over state.
 */
using UnityEngine;

public class UIUseSummoner : MonoBehaviour
{
    public UILabel LevelInfo;

    public GameObject UiContainer1;
    public UILabel Container1LabelInfo;
    
    public GameObject UiContainer2;

    public UILabel showPriceLable;
	
    public void ClickBuyUse()
    {
        int num = PlayerDataManager.UseCoinsTwo(10);
        // A negative result is treated as missing coins: -4 opens the buy-coin dialog with
        // needNumber 4. The summoner dialog stays open beneath it, and the method returns before
        // any reload.
        if (num < 0)
        {
            SingletonUnity<UITopMenu>.Instance.OpenBuyCoinDialog(1, -num);
            // OpenBuyCoinDialog does not adjust the bar, so this call shows the backdrop and hides
            // options.
            SingletonUnity<UITopMenu>.Instance.SetEnableOptions(false);
            return;
        }
        else
        {
            SingletonUnity<UITopMenu>.Instance.CloseDialog();
        }

        Singleton<AchievementManager>.Instance.AddAchievementSummoner();

        LevelData levelData = SingletonDontDestoryUnity<GameManger>.Instance.LevelManager.CurrentLevelData;
        string scenceName = levelData.ScenceName;

        // Flags the next load of the level as a revive. The level scene is reloaded by passing
        // through the "Empty" scene, with NextSceneName naming it.
        PlayerDataManager.SetUseAgain(true);

        SingletonDontDestoryUnity<GameManger>.Instance.NextSceneName = scenceName;
        SingletonDontDestoryUnity<GameManger>.Instance.UnloadResources();        
        SingletonDontDestoryUnity<GameManger>.Instance.FlurrySend(GameManger.string_10, GameManger.string_16, levelData.LevelName);
        Application.LoadLevel("Empty");
    }

    public void ClickCancel()
    {
        SingletonUnity<UITopMenu>.Instance.CloseDialog();
        // The dialog is closed first, so the state change happens after the stack has been popped.
        SingletonUnity<GameInUIManager>.Instance.SetState(GameInUIManager.State.GameOverState);
    }

    public void ClickUse()//使用召唤师使游戏重新加载，加上召唤师标记
    {
        SingletonUnity<UITopMenu>.Instance.CloseDialog();

        // This path spends a stored summoner instead of coins; apart from the logged event, the
        // rest matches ClickBuyUse.
        PlayerDataManager.UseSummoner();

        Singleton<AchievementManager>.Instance.AddAchievementSummoner();

        LevelData levelData = SingletonDontDestoryUnity<GameManger>.Instance.LevelManager.CurrentLevelData;
        string scenceName = levelData.ScenceName;

        PlayerDataManager.SetUseAgain(true);

        SingletonDontDestoryUnity<GameManger>.Instance.NextSceneName = scenceName;
        SingletonDontDestoryUnity<GameManger>.Instance.UnloadResources();
        SingletonDontDestoryUnity<GameManger>.Instance.FlurrySend(GameManger.string_10, GameManger.string_15, levelData.LevelName);
        Application.LoadLevel("Empty");
    }

    public void CloseDialog()
    {
        NGUITools.SetActive(this.gameObject, false);
    }

    public void OpenDialog()
    {
        NGUITools.SetActive(this.gameObject, true);

        // With summoners available, their count is shown and the paid container hidden; otherwise
        // the count container is hidden.
        if (PlayerDataManager.GetSummoner() > 0)
        {
            this.Container1LabelInfo.text =  "x " + PlayerDataManager.GetSummoner().ToString() + LocalizationText.GetLocalizeTextByKey("Left");
            NGUITools.SetActive(this.UiContainer2, false);
        }
        else
        {
            NGUITools.SetActive(this.UiContainer1, false);
        }

        this.ShowInfo();
    }

    private void ShowInfo()
    {
        LevelManager levelManager= SingletonDontDestoryUnity<GameManger>.Instance.LevelManager;
        LevelInfo.text= StringUtil.GetPlayingObjectInfoStr(levelManager);
        // Shows the same price, 10, that ClickBuyUse charges.
        showPriceLable.text = 10.ToString();
    }
}
