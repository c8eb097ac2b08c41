using UnityEngine;

public class AllMenus : SingeltonBase<AllMenus>
{
	// The gameplay HUD, shown when a level starts.
	public GameObject gameplayui;
}
