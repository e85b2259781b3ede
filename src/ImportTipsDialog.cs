using System;
using UnityEngine;

/// <summary>
/// A yes/no question; each button closes it first, then calls its callback with ob's first value.
/// </summary>
public class ImportTipsDialog : MonoBehaviour
{
	private Action<object> fun0;

	private Action<object> fun1;

	private object[] ob;

	public void OpenDialog(Action<object> fun0, Action<object> fun1, object[] ob)
	{
		NGUITools.SetActive(this.gameObject, true);
		this.fun0 = fun0;
		this.fun1 = fun1;
		this.ob = ob;
	}

	public void ClickYes()
	{
		SingletonUnity<UITopMenu>.Instance.CloseDialog();
		this.fun0(this.ob[0]);
	}

	public void ClickNo()
	{
		SingletonUnity<UITopMenu>.Instance.CloseDialog();
		this.fun1(this.ob[0]);
	}

	public void CloseDialog()
	{
		NGUITools.SetActive(this.gameObject, false);
	}
}
