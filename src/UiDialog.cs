using System;
using UnityEngine;

/// <summary>
/// A question whose buttons call their callback with ob[0], then destroy the dialog.
/// </summary>
public class UiDialog : MonoBehaviour
{
	private Action<object> yes;

	private Action<object> cancel;

	private object[] ob;

	public void InitDialog(Action<object> yes, Action<object> cancel, object[] ob)
	{
		this.yes = yes;
		this.cancel = cancel;
		this.ob = ob;
	}

	public void ClickYes()
	{
		this.yes(this.ob[0]);
		GameObject.Destroy(this.gameObject);
	}

	public void ClickCancel()
	{
		this.cancel(this.ob[0]);
		GameObject.Destroy(this.gameObject);
	}
}
