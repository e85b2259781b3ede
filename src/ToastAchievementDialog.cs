/*
 * Shows an achievement name, then subtracts each frame's deltaTime from the delay in Update and
 * hides its object once the remainder reaches zero or less.
 */
using UnityEngine;

public class ToastAchievementDialog : MonoBehaviour
{
	public UILabel NameLabel;

	private float timeLeft;

	public void Init(AchievementData achievementData, float delayTime)
	{
		this.NameLabel.text = achievementData.Name;
		this.timeLeft = delayTime;
	}

	void Update()
	{
		this.timeLeft -= Time.deltaTime;
		if (this.timeLeft <= 0)
		{
			this.gameObject.SetActive(false);
		}
	}
}
