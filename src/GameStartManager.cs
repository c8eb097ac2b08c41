/*
 * Starts a level. Start clears PlayerVehicle and takes the spawn point of the level at
 * UserData.currentLevel and the main camera's controller. initGame then spawns the chosen vehicle
 * there, aims the camera at it and sets the level timer from the episode and level table. It also
 * activates the level and the gameplay UI, marks gameplay as running, counts toward the rate
 * prompt, starts the music, preloads an interstitial and logs a level-start event.
 */
using UnityEngine;
using EVP;

public class GameStartManager : MonoBehaviour
{
	public LevelsContainer levelsContainer;
	Transform vehicleStartingPosition;
	public GameObject[] vehicles = new GameObject[3];
	public static GameObject PlayerVehicle;
	VehicleCameraController playerCamera;
	// Use this for initialization
	void Start ()
	{
		PlayerVehicle = null;
		vehicleStartingPosition = levelsContainer.levels[UserData.currentLevel].VehicleStartPosition;
		playerCamera = Camera.main.GetComponent<VehicleCameraController>();
		initGame();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void initGame()
	{
		// UserData.currentVehicle must be a valid index into vehicles.
		PlayerVehicle =  Instantiate(vehicles[UserData.currentVehicle],vehicleStartingPosition.position,vehicleStartingPosition.rotation) as GameObject;
		playerCamera.target = PlayerVehicle.transform;
		
		UserData.remainingTimeForLevel =  GameConstants.timeForLevels[UserData.currentEpisode,UserData.currentLevel];
		levelsContainer.levels[UserData.currentLevel].gameObject.SetActive(true);
		SingeltonBase<AllMenus>.Instance.gameplayui.SetActive(true);
		SingeltonBase<AllMenus>.Instance.gameplayui.GetComponent<GameplayData>().SetData();
		SingeltonBase<GameManager>.Instance.isGamePlay=true;
		UserData.countForRate++;
		SingeltonBase<SoundManager>.Instance.PlayGameBackgroundSound();
		SingeltonBase<AdsManager>.Instance.LoadFullScreenAd();
        SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("LevelStart", "Episode" + UserData.currentEpisode, "Level" + UserData.currentLevel);
	}
}
