/// <summary>
/// Scene singleton holding the isGamePlay flag, which the tests expect to be true once a level has
/// started.
/// </summary>
public class GameManager : SingeltonBase<GameManager>
{
	public bool isGamePlay = false;
}
