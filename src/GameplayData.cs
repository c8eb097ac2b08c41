/*
 * Writes the current level into the HUD's texts, counted from one, along with the time left.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameplayData : MonoBehaviour
{
	public Text levelText;
	public Text timeText;

	public void SetData()
	{
		levelText.text = "Level " + (UserData.currentLevel + 1);
		timeText.text = UserData.remainingTimeForLevel.ToString();
	}
}
