/*
 * Shows its game object and writes the player's level from PlayerDataManager into LevelLabel;
 * closing hides the object.
 */
using UnityEngine;

public class UIPlayerLevelUp : MonoBehaviour
{
	public UILabel LevelLabel;

	public void OpenDialog()
	{
		NGUITools.SetActive(this.gameObject, true);
		this.LevelLabel.text = PlayerDataManager.GetPlayerLevel().ToString();
	}

	public void CloseDialog()
	{
		NGUITools.SetActive(this.gameObject, false);
	}
}
