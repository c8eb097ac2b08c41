/*
 * Fetches a promo image at start. If the request has no error, it shows the image as this object's
 * texture and enables the renderer and collider; clicking then opens MetaData.SERVERLINK.
 */
using System.Collections;

using UnityEngine;
using System.Text;

public class CrossPromoteManager : MonoBehaviour
{
	
	IEnumerator Start()
	{
		WWW www = new WWW("http://braberel.example/index.php");
		yield return www;
		Debug.Log(Encoding.ASCII.GetString(www.bytes));
		if(string.IsNullOrEmpty(www.error))
		{
			Renderer renderer = GetComponent<Renderer>();
			renderer.enabled=true;
			gameObject.GetComponent<BoxCollider>().enabled=true;
			renderer.material.mainTexture = www.texture;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown(){
		Application.OpenURL(MetaData.SERVERLINK);
	}
}
