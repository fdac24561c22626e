/*
 * Shows a rating prompt once the saved wheelie total exceeds 50000 and it has not been shown;
 * otherwise destroys its object.
 */
using UnityEngine;

public class rate : MonoBehaviour
{
	public int israted;
	public string myaddress = string.Empty;
	void Start ()
	{
		myaddress = "http://play.google.com/store/apps/details?id=com.example.stuntgame";
		israted = PlayerPrefs.GetInt ("israted");
		if(PlayerPrefs.GetFloat ("totalwheelies") > 50000)
		{
			if(israted == 0)
			{
				// Set on showing, so the prompt appears once even if ignored.
				PlayerPrefs.SetInt ("israted", 1);
				transform.localPosition = new Vector3(0,0, 0);
			}
			else
			{
				killme ();
			}
		}
		else
		{	
			killme ();
		}
	}
	public void openmylink()
	{
		Application.OpenURL(myaddress);
		killme ();
	}
	public void killme()
	{
			Object.Destroy (gameObject);
	}
}
