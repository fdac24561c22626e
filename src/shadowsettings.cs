/*
 * Graphics quality and speed unit settings stored in PlayerPrefs under "shadow" and "ismails".
 * change cycles the quality level, saves it and asks findparts to run. findparts waits one second,
 * then applies the saved level to the light, the mopo rigidbody, the camera and the light's first
 * child. changespeed toggles the unit label and pushes the value to BikeCamera.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
public class shadowsettings : MonoBehaviour {
	/// <summary>
	/// Quality level: 0 is Medium, 1 High, 2 Low and 3 Ultra, as the labels in findparts show.
	/// </summary>
	public int shadowison ;
	public Sprite empty;
	public Sprite ok;
	public int ismails;
	/// <summary>
	/// Runs findparts once on load and restores the saved speed unit label; the label only changes
	/// when the stored value is 1.
	/// </summary>
	void Start () {
		
		gameObject.SendMessage("findparts");
		if(PlayerPrefs.GetInt("ismails") == 1){
			ismails = 1;
			GameObject.Find("speedtext").GetComponent<Text>().text = "Speed unit:\nMph";
		}
	}
	
	/// <summary>
	/// Levels outside 0 to 3 match no block and change nothing. Only Low switches to VertexLit.
	/// Only Ultra enables soft shadows and the light's child 0. Far clip is 100 for Low, 150 for
	/// Medium, 250 for High and 300 for Ultra.
	/// </summary>
	public IEnumerator findparts () {
		yield return new WaitForSeconds(1);
		shadowison = PlayerPrefs.GetInt("shadow");
		if(shadowison == 0){
			GameObject.Find("graphicstext").GetComponent<Text>().text = "Graphics:\nMedium";
			GameObject.Find("Directional Light").GetComponent<Light>().shadows = LightShadows.None;
			GameObject.Find("mopo").GetComponent<Rigidbody>().collisionDetectionMode = CollisionDetectionMode.Discrete;
			GameObject.Find("Main Camera").GetComponent<Camera>().farClipPlane = 150;
			Camera.main.renderingPath = RenderingPath.Forward;
			GameObject.Find("Directional Light").transform.GetChild(0).gameObject.SetActive(false);
		}
		if(shadowison == 1){
			GameObject.Find("graphicstext").GetComponent<Text>().text = "Graphics:\nHigh";
			GameObject.Find("Directional Light").GetComponent<Light>().shadows = LightShadows.None;
			GameObject.Find("mopo").GetComponent<Rigidbody>().collisionDetectionMode = CollisionDetectionMode.ContinuousDynamic;
			GameObject.Find("Main Camera").GetComponent<Camera>().farClipPlane = 250;
			Camera.main.renderingPath = RenderingPath.Forward;
			GameObject.Find("Directional Light").transform.GetChild(0).gameObject.SetActive(false);
		}
		if(shadowison == 2){
			GameObject.Find("graphicstext").GetComponent<Text>().text = "Graphics:\nLow";
			Camera.main.renderingPath = RenderingPath.VertexLit;
			GameObject.Find("Directional Light").GetComponent<Light>().shadows = LightShadows.None;
			GameObject.Find("mopo").GetComponent<Rigidbody>().collisionDetectionMode = CollisionDetectionMode.Discrete;
			GameObject.Find("Main Camera").GetComponent<Camera>().farClipPlane = 100;
			GameObject.Find("Directional Light").transform.GetChild(0).gameObject.SetActive(false);
		}
		if(shadowison == 3){
			GameObject.Find("graphicstext").GetComponent<Text>().text = "Graphics:\nUltra";
			GameObject.Find("Directional Light").GetComponent<Light>().shadows = LightShadows.Soft;
			GameObject.Find("Directional Light").GetComponent<Light>().shadowResolution = UnityEngine.Rendering.LightShadowResolution.High;
			GameObject.Find("mopo").GetComponent<Rigidbody>().collisionDetectionMode = CollisionDetectionMode.ContinuousDynamic;
			GameObject.Find("Main Camera").GetComponent<Camera>().farClipPlane = 300;
			Camera.main.renderingPath = RenderingPath.Forward;
			GameObject.Find("Directional Light").transform.GetChild(0).gameObject.SetActive(true);
		}
		
	}
	public void changespeed () {
		if(ismails == 0){
			ismails = 1;
			PlayerPrefs.SetInt("ismails", 1);
			GameObject.Find("speedtext").GetComponent<Text>().text = "Speed unit:\nMph";
		}
		else{
			ismails = 0;
			PlayerPrefs.SetInt("ismails", 0);
			GameObject.Find("speedtext").GetComponent<Text>().text = "Speed unit:\nKm/h";
		}
		
		GameObject.Find("Main Camera").GetComponent<BikeCamera>().ismails = ismails;
	}
	/// <summary>
	/// Any level other than 0, 1 or 2 wraps to 0, giving the order Medium, High, Low, Ultra,
	/// Medium. The label updates at once, while the scene changes only after the one-second wait in
	/// findparts.
	/// </summary>
	public void change () {
		if(shadowison == 0){
			shadowison = 1;
			GameObject.Find("graphicstext").GetComponent<Text>().text = "Graphics:\nHigh";
		}
		else if(shadowison == 1){
			shadowison = 2;
			GameObject.Find("graphicstext").GetComponent<Text>().text = "Graphics:\nLow";
		}
		else if(shadowison == 2){
			shadowison = 3;
			GameObject.Find("graphicstext").GetComponent<Text>().text = "Graphics:\nUltra";
		}
		else{
			shadowison = 0;
			GameObject.Find("graphicstext").GetComponent<Text>().text = "Graphics:\nMedium";
		}
		PlayerPrefs.SetInt("shadow", shadowison);
		gameObject.SendMessage("findparts");
	}
}
