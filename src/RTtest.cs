using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Copies the renderimage texture onto this RawImage every refresh seconds.
/// </summary>
public class RTtest : MonoBehaviour {
    public float refresh = 1.0f;  //<== Seconds between texture refreshes
   

    // Use this for initialization
    void Start () {
        // The refresh time is read only here; changing it later has no effect.
        InvokeRepeating("SimulateRenderTexure", 0, refresh);
    }
    void SimulateRenderTexure() 
    {
        GetComponent<RawImage>().texture = GameObject.Find("renderimage").GetComponent<RawImage>().texture;
    }

}
