using UnityEngine;

public class SingeltonBase<T> : MonoBehaviour where T : MonoBehaviour
{
	static T instance;

	public static T Instance
	{
		get
		{
			// Found on first use, and found again once the scene that held it is gone.
			if(instance == null)
			{
				instance = FindObjectOfType<T>();
			}
			return instance;
		}
	}
}
