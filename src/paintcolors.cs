using UnityEngine;

/// <summary>
/// Holds the paint materials of the garage. selectpaint and renderpyoritys read them by name from
/// the "paintcolors" object; the scene sets each one.
/// </summary>
public class paintcolors : MonoBehaviour {
	public Material reff;
	public Material defaultmusta;
	public Material rimcolor1;
	public Material rimcolor2;
	public Material rimcolor3;
	public Material rimcolor4;
	public Material rimcolor5;
	public Material rimcolor6;
	public Material rimcolor7;
	public Material rimcolor8;
	public Material rimcolor9;
	public Material rimcolor10;
	public Material rimcolor11;
}
