// The engine's part, which the engine isn't rebuilt to do: builds the game's scene in code, one
// object a role, wired as the inspector would, then calls Awake on every object and then Start on
// every object, as the engine does when it loads a scene.
using EVP;
using UnityEngine;
using UnityEngine.UI;

public static class GameScene
{
    /// <summary>
    /// Creates a new GameObject with the given name, attaches a new T to it and returns that
    /// component, so callers can set its fields or reach its gameObject.
    /// </summary>
    static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    public static void Load()
    {
        // Empties the scene first, so each call to Load, including the tests' repeated ones,
        // builds on an empty scene.
        GameObject.scene.Clear();
        Add<UserData>("UserData");
        Add<MetaData>("MetaData");
        Add<AdsManager>("AdsManager");
        Add<GameManager>("GameManager");
        Add<SoundManager>("SoundManager").gameObject.AddComponent<AudioSource>();

        GameplayData hud = Add<GameplayData>("GameplayUI");
        hud.levelText = Add<Text>("LevelText");
        hud.timeText = Add<Text>("TimeText");
        // The HUD starts hidden until a level starts.
        hud.gameObject.SetActive(false);
        Add<AllMenus>("AllMenus").gameplayui = hud.gameObject;

        Add<Camera>("Main Camera").gameObject.AddComponent<VehicleCameraController>();

        LevelsContainer levelsContainer = Add<LevelsContainer>("Levels");
        // One level per column of timeForLevels: with the shown 2 by 5 table, GetLength(1) is 5,
        // giving Level0 to Level4.
        levelsContainer.levels = new Level[GameConstants.timeForLevels.GetLength(1)];
        for (int i = 0; i < levelsContainer.levels.Length; i++)
        {
            Level level = Add<Level>("Level" + i);
            level.VehicleStartPosition = new GameObject("StartPoint" + i).transform;
            // Spreads the start points apart: level 2 starts at (200, 0, 20).
            level.VehicleStartPosition.position = new Vector3(100 * i, 0, 10 * i);
            // (0, 0, 0, 1) is the identity rotation.
            level.VehicleStartPosition.rotation = new Quaternion(0, 0, 0, 1);
            level.gameObject.SetActive(false);
            levelsContainer.levels[i] = level;
        }

        GameStartManager gameStartManager = Add<GameStartManager>("GameStartManager");
        gameStartManager.levelsContainer = levelsContainer;
        // Fills each slot of the vehicles array that GameStartManager already holds with an empty
        // named object.
        for (int i = 0; i < gameStartManager.vehicles.Length; i++)
        {
            gameStartManager.vehicles[i] = new GameObject("Vehicle" + i);
        }

        Add<PushNotificationManager>("PushNotificationManager");
        CrossPromoteManager crossPromote = Add<CrossPromoteManager>("CrossPromote");
        crossPromote.gameObject.AddComponent<Renderer>().enabled = false;
        crossPromote.gameObject.AddComponent<BoxCollider>().enabled = false;

        // The copy makes both loops walk the objects present now, even if Awake or Start adds to
        // the scene.
        GameObject[] objects = GameObject.scene.ToArray();
        // Every Awake runs before any Start, so a Start can rely on what every other object set up
        // in Awake.
        foreach (GameObject gameObject in objects) gameObject.SendMessage("Awake");
        foreach (GameObject gameObject in objects) gameObject.SendMessage("Start");
    }
}
