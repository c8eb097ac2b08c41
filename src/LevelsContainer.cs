/*
 * Holds the scene's levels in an array, indexed by the current level number.
 */
using UnityEngine;

public class LevelsContainer : MonoBehaviour
{
	public Level[] levels;
}
