/*
 * Holds the in-game screen state and the single state before it; every change goes through
 * SetState, so BackState steps back once, and a second BackState returns to where it started.
 */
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

	public State CurrentState { get; private set; }

	/// <summary>
	/// Keeps the state it leaves, for BackState.
	/// </summary>
	public void SetState(State state)
	{
		this.preState = this.CurrentState;
		this.CurrentState = state;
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
