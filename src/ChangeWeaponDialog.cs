/*
 * Shows or hides its own game object through NGUITools; opening also writes the weapon number and
 * team slot into InfoLabel.
 */
using UnityEngine;

public class ChangeWeaponDialog : MonoBehaviour
{
	public UILabel InfoLabel;

	public void OpenDialog(int number, int equipOnTeam)
	{
		NGUITools.SetActive(this.gameObject, true);
		this.InfoLabel.text = "Weapon " + number + ", team slot " + equipOnTeam;
	}

	public void CloseDialog()
	{
		NGUITools.SetActive(this.gameObject, false);
	}
}
