using UnityEngine;

/// <summary>
/// The "Empty" scene's loader: a scene change passes through it to the scene named by NextSceneName.
/// </summary>
public class EmptySceneLoader : MonoBehaviour
{
	void Start()
	{
		Application.LoadLevel(SingletonDontDestoryUnity<GameManger>.Instance.NextSceneName);
	}
}
