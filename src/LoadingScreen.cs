using UnityEngine;

/// <summary>
/// Receives Campaign's LevelSelected and asks for that mission's level: mission N is build index N,
/// scene "levelsN".
/// </summary>
public class LoadingScreen : MonoBehaviour {

	void LevelSelected(int level)
	{
		Application.LoadLevel("levels" + level);
	}
}
