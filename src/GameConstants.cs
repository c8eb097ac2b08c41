public class GameConstants
{
	// Every VideoAdsFrequency-th full-screen ad is a video.
	public const int VideoAdsFrequency = 3;

	// Appended to Application.persistentDataPath.
	public const string fileName = "/userdata.dat";

	// Seconds for each level, indexed [episode, level].
	public static float[,] timeForLevels = {
		{ 60, 75, 90, 105, 120 },
		{ 90, 105, 120, 135, 150 }
	};
}
