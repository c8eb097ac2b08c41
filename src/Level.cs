using UnityEngine;

public class Level : MonoBehaviour
{
	// Where the player's vehicle spawns.
	public Transform VehicleStartPosition;
}
