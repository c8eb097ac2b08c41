/*
 * Chooses an episode, level and vehicle in UserData before loading the scene. It then checks the
 * level start: the vehicle clone at the level's start point with the camera following it, the
 * level's time, the HUD, the game state, the start counter, the music and an analytics event.
 */
using System.IO;
using EVP;
using UnityEngine;
using Xunit;

public class GameStartTests
{
    [Fact]
    public void ChosenLevelStartsWithTheChosenVehicle()
    {
        UserData.currentEpisode = 1;
        UserData.currentLevel = 2;
        UserData.currentVehicle = 1;
        // The counter is static and outlives earlier tests, so it is compared against its value
        // before the load.
        int startsBefore = UserData.countForRate;
        StringWriter output = TestScene.Load();

        GameObject vehicle = GameStartManager.PlayerVehicle;
        Level level = Object.FindObjectOfType<LevelsContainer>().levels[2];
        // The stub's Instantiate adds "(Clone)" to the original's name, so this shows which prefab
        // was cloned.
        Assert.Equal("Vehicle1(Clone)", vehicle.name);
        Assert.Equal(level.VehicleStartPosition.position, vehicle.transform.position);
        Assert.Same(vehicle.transform, Camera.main.GetComponent<VehicleCameraController>().target);
        // timeForLevels[1, 2] is 120, which is why the HUD shows "120".
        Assert.Equal(GameConstants.timeForLevels[1, 2], UserData.remainingTimeForLevel);
        Assert.True(level.gameObject.activeSelf);

        GameObject hud = AllMenus.Instance.gameplayui;
        Assert.True(hud.activeSelf);
        // Level index 2 is displayed as "Level 3".
        Assert.Equal("Level 3", hud.GetComponent<GameplayData>().levelText.text);
        Assert.Equal("120", hud.GetComponent<GameplayData>().timeText.text);
        Assert.True(GameManager.Instance.isGamePlay);
        Assert.Equal(startsBefore + 1, UserData.countForRate);
        Assert.True(SoundManager.Instance.GetComponent<AudioSource>().isPlaying);
        Assert.Contains("Analytics: LevelStart Episode1 Level2", output.ToString());
    }
}
