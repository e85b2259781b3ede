// Plays the engine's part: builds the scenes and prefabs, taps the buttons and runs the frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Host
{
	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : "Menu");
		Console.Write(Show());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				Command(line);
			}
			catch (Exception e)
			{
				// Methods called by SendMessage run through reflection, which wraps what they
				// throw, so the inner exception's message is printed; a bad line never ends the
				// loop.
				Console.WriteLine("error: " + (e.InnerException ?? e).Message);
			}
			Console.Write(Show());
		}
		// Values set during the run reach PlayerPrefs.txt here, at end of input, unless the game
		// saved them earlier.
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Loads the scene and runs its first frame.
	/// </summary>
	public static void Start(string scene)
	{
		// Set before any load, since Frame calls sceneBuilder at the end of the frame that loads a
		// level.
		Application.sceneBuilder = Build;
		// Each builder runs anew on every Instantiate of the loaded prefab, with no parent; only
		// the help dialog starts hidden, the other prefabs show as soon as they are made.
		Resources.prefabs["UIOrganTipsDialog"] = () => Dialog<UIOrganTipsDialog>(null).gameObject;
		Resources.prefabs["UIFiveStarDialog"] = () => Dialog<UIFiveStarDialog>(null, true).gameObject;
		Resources.prefabs["UIUpgradeTipsDialog"] = () => Dialog<UIUpgradeTipsDialog>(null, true).gameObject;
		Resources.prefabs["UIDialog"] = () => Dialog<UiDialog>(null, true).gameObject;
		Resources.prefabs["ToastAchievementDialog"] = () =>
		{
			ToastAchievementDialog toast = Dialog<ToastAchievementDialog>(null, true);
			// Added after AddComponent has already sent Awake, so NameLabel is only set for Start
			// and later calls.
			toast.NameLabel = Label("NameLabel", toast.transform);
			return toast.gameObject;
		};
		Application.LoadLevel(scene);
		// The first frame runs what already exists and, at its end, destroys the old scene and
		// builds the new one; the second gives the new objects their Start and first Update.
		Application.Frame(0);
		Application.Frame(0);
	}

	/// <summary>
	/// `frame [seconds]` runs a frame; `object method [args]` calls that method on the object.
	/// </summary>
	public static void Command(string line)
	{
		// Split on single spaces with empty words dropped, so no argument can hold a space.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		if (words[0] == "frame")
		{
			// Read with the invariant culture, so "0.5" works in any locale; a bare "frame"
			// advances 0.02 s.
			Application.Frame(words.Length > 1 ? float.Parse(words[1], CultureInfo.InvariantCulture) : 0.02f);
			return;
		}
		// Exact name, first match: dialogs made from prefabs carry the "(Clone)" suffix, as in
		// "UIDialog(Clone) ClickYes".
		GameObject target = GameObject.Find(words[0]);
		if (target == null)
		{
			throw new ArgumentException("no object " + words[0]);
		}
		// The remaining words go as strings; SendMessage converts them to the parameter types, so
		// "SetState GamePreOverState" reaches the enum parameter.
		target.SendMessage(words[1], words.Skip(2).ToArray<object>());
	}

	/// <summary>
	/// What a player would see: the scene and state, the top bar and the open dialogs.
	/// </summary>
	public static string Show()
	{
		StringBuilder text = new StringBuilder("scene " + Application.loadedLevelName);
		// Only one of the two managers exists in a scene, and neither in "Empty", so each is
		// checked before use.
		if (SingletonUnity<MenuUIManager>.HasInstance)
		{
			text.Append(", menu " + SingletonUnity<MenuUIManager>.Instance.CurrentState);
		}
		if (SingletonUnity<GameInUIManager>.HasInstance)
		{
			text.Append(", game " + SingletonUnity<GameInUIManager>.Instance.CurrentState);
		}
		// Null in the "Empty" scene, which builds no top bar.
		UITopMenu top = SingletonUnity<UITopMenu>.Instance;
		if (top != null && top.gameObject.active)
		{
			text.AppendFormat("\ntop: coins {0}, diamonds {1}, level {2}, progress {3}, energy icons {4}, BkObj {5}, OptionObj {6}",
				top.LabelInfo0.text, top.LabelInfo1.text, top.LabelInfo2.text, top.SliderLevel.value, top.EnergyIcons.Count(icon => icon.active),
				top.BkObj.active ? "on" : "off", top.OptionObj.active ? "on" : "off");
			if (top.EnergyEff.active)
			{
				text.Append(", EnergyEff " + top.EnergyEff.GetComponentInChildren<UILabel>().text);
			}
		}
		// Dialogs hang directly under the first UIRoot; the bar itself is skipped because its
		// values are printed above.
		if (UIRoot.list.Count > 0)
		{
			foreach (Transform child in UIRoot.list[0].transform)
			{
				if (child.gameObject.active && child.gameObject != top.gameObject)
				{
					text.Append("\ndialog " + child.gameObject.name + ": " + string.Join(" | ", Labels(child)));
				}
			}
		}
		return text.Append('\n').ToString();
	}

	/// <summary>
	/// Depth first through active children only: a label comes before its descendants and a hidden
	/// branch is skipped whole, so a shop with only its Diamonds page shown prints "Diamonds".
	/// </summary>
	private static IEnumerable<string> Labels(Transform parent)
	{
		foreach (Transform child in parent)
		{
			if (child.gameObject.active)
			{
				UILabel label = child.gameObject.GetComponent<UILabel>();
				if (label != null)
				{
					yield return label.text;
				}
				foreach (string text in Labels(child))
				{
					yield return text;
				}
			}
		}
	}

	/// <summary>
	/// "Menu" is the menu, "Empty" the loader, and any other name a level; GameManger is made once.
	/// </summary>
	private static void Build(string scene)
	{
		// Made only while none exists, and before the scene objects whose Start reads it.
		if (!SingletonDontDestoryUnity<GameManger>.HasInstance)
		{
			new GameObject("GameManger").AddComponent<GameManger>();
		}
		if (scene == "Empty")
		{
			new GameObject("EmptySceneLoader").AddComponent<EmptySceneLoader>();
			return;
		}
		// Every scene but "Empty" gets the top bar and its dialogs under a new UIRoot.
		TopMenu(new GameObject("UIRoot").AddComponent<UIRoot>().transform);
		if (scene == "Menu")
		{
			MenuUIManager menu = new GameObject("MenuUIManager").AddComponent<MenuUIManager>();
			// Fields are filled after AddComponent has run Awake, so components see them only from
			// Start, which runs in the next frame.
			menu.BackButton = Obj("BackButton", menu.transform);
		}
		else
		{
			new GameObject("GameInUIManager").AddComponent<GameInUIManager>();
			// The scene name serves as both ScenceName and LevelName, so the revive dialog's level
			// text shows the scene name.
			SingletonDontDestoryUnity<GameManger>.Instance.LevelManager.CurrentLevelData = new LevelData { ScenceName = scene, LevelName = scene };
		}
	}

	private static void TopMenu(Transform root)
	{
		UITopMenu top = Obj("TopMenu", root).AddComponent<UITopMenu>();
		Transform bar = top.transform;
		top.BkObj = Obj("BkObj", bar);
		top.OptionObj = Obj("OptionObj", bar);
		top.LabelInfo0 = Label("LabelInfo0", bar);
		top.LabelInfo1 = Label("LabelInfo1", bar);
		top.LabelInfo2 = Label("LabelInfo2", bar);
		top.SliderLevel = Obj("SliderLevel", bar).AddComponent<UISlider>();
		top.EnergyIcons = Enumerable.Range(0, 5).Select(i => Obj("EnergyIcon" + i, bar)).ToArray();
		top.EnergyEff = Obj("EnergyEff", bar);
		Label("EnergyEffLabel", top.EnergyEff.transform);
		// Hidden until an energy change shows it; its child label carries the change, such as
		// "-4".
		top.EnergyEff.SetActive(false);
		// Dialogs sit beside the bar under the root and start hidden, Dialog's default.
		top.BuyCoinDialog = Dialog<UIBuyCoins>(root);
		// Each page is a label holding its own name, so Show prints which page is open.
		top.BuyCoinDialog.Pages = Pages(top.BuyCoinDialog.transform, "Coins", "Diamonds");
		top.gameOverBuyCoinDialog = Dialog<UIBuyCoinDialog>(root);
		top.gameOverBuyCoinDialog.Pages = Pages(top.gameOverBuyCoinDialog.transform, "Coins", "Diamonds");
		top.gameOverBuyCoinDialog.NeedLabel = Label("NeedLabel", top.gameOverBuyCoinDialog.transform);
		top.BuyEnergyDialog = Dialog<UIBuyEnergy>(root);
		top.GameInBuy = Dialog<UIGameInBuy>(root);
		top.GameInBuy.Pages = Pages(top.GameInBuy.transform, "Drink", "Battery");
		top.Option = Dialog<UIOptions>(root);
		UIUseSummoner revive = top.UseSummoner = Dialog<UIUseSummoner>(root);
		revive.LevelInfo = Label("LevelInfo", revive.transform);
		revive.UiContainer1 = Obj("UiContainer1", revive.transform);
		revive.Container1LabelInfo = Label("Container1LabelInfo", revive.UiContainer1.transform);
		revive.UiContainer2 = Obj("UiContainer2", revive.transform);
		revive.showPriceLable = Label("showPriceLable", revive.UiContainer2.transform);
		top.ChangeWeaponDialog = Dialog<ChangeWeaponDialog>(root);
		top.ChangeWeaponDialog.InfoLabel = Label("InfoLabel", top.ChangeWeaponDialog.transform);
		top.uiPlayerLevelUp = Dialog<UIPlayerLevelUp>(root);
		top.uiPlayerLevelUp.LevelLabel = Label("LevelLabel", top.uiPlayerLevelUp.transform);
		top.ImportTipsDialog = Dialog<ImportTipsDialog>(root);
		top.uiMissionTips = Dialog<UIMissionTips>(root);
		top.uiMissionTips.InfoLabel = Label("InfoLabel", top.uiMissionTips.transform);
	}

	private static GameObject Obj(string name, Transform parent)
	{
		GameObject obj = new GameObject(name);
		obj.transform.parent = parent;
		return obj;
	}

	private static UILabel Label(string name, Transform parent)
	{
		return Obj(name, parent).AddComponent<UILabel>();
	}

	private static GameObject[] Pages(Transform parent, params string[] names)
	{
		return names.Select(name =>
		{
			UILabel page = Label(name, parent);
			page.text = name;
			return page.gameObject;
		}).ToArray();
	}

	/// <summary>
	/// Named after the type so Find and Command reach it by that name, as in "UIUseSummoner
	/// ClickUse"; hidden unless active is passed.
	/// </summary>
	private static T Dialog<T>(Transform parent, bool active = false) where T : MonoBehaviour, new()
	{
		T dialog = Obj(typeof(T).Name, parent).AddComponent<T>();
		dialog.gameObject.SetActive(active);
		return dialog;
	}
}
