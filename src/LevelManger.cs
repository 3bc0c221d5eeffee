using UnityEngine;

/// <summary>
/// Keeps the stars won on each level and unlocks the level after it, in PlayerPrefs.
/// </summary>
public class LevelManger {

	public static LevelManger ins = new LevelManger ();

	/// <summary>
	/// Records the stars for PlayerPrefs "CurrentLevel", keeping a better earlier result.
	/// </summary>
	public void LevelCompleted(int stars)
	{
		int level = PlayerPrefs.GetInt ("CurrentLevel");
		if (stars > PlayerPrefs.GetInt ("LevelStars" + level)) {
			PlayerPrefs.SetInt ("LevelStars" + level, stars);
		}
		PlayerPrefs.SetInt ("LevelUnlocked" + (level + 1), 1);
	}
}
