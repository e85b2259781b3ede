using UnityEngine;

public class GameInUIManager : SingletonUnity<GameInUIManager>
{
	public enum State
	{
		GamePlayingState,
		GamePreOverState,
		GamePauseState,
		GameOverState
	}

	private State preState;

	public State State_0 { get; private set; }

	/// <summary>
	/// Keeps the state it leaves, for BackState.
	/// </summary>
	public void SetState(State state)
	{
		this.preState = this.State_0;
		this.State_0 = state;
	}

	public void BackState(bool byBackButton)
	{
		this.SetState(this.preState);
	}

	public void ReturnPause()
	{
		this.SetState(State.GamePauseState);
	}
}
