using UnityEngine;

public class UIMissionTips : MonoBehaviour
{
	public UILabel InfoLabel;

	/// <summary>
	/// Shows the level's name, placed at the widget.
	/// </summary>
	public void ShowTips(LevelData levelData, UIWidget uiwidget)
	{
		NGUITools.SetActive(this.gameObject, true);
		this.InfoLabel.text = levelData.LevelName;
		this.transform.position = uiwidget.transform.position;
	}

	public void CloseDialog()
	{
		NGUITools.SetActive(this.gameObject, false);
	}
}
