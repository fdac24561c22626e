/*
 * Copies a rectangle of the currently active render target into a new RGB24 texture and returns
 * it.
 */
using UnityEngine;

public class RenderTextureFree
{
    static Texture2D tex2D;
    static Texture tex;

    public static Texture Capture()
    {
        return Capture(new Rect(0,0,Screen.width,Screen.height),0,0);
    }
    public static Texture Capture(Rect captureZone, int destX, int destY)
    {
        // Zone size plus offset, so pixels placed at destX, destY fit.
        Texture2D texture = new Texture2D(Mathf.RoundToInt(captureZone.width) + destX, Mathf.RoundToInt(captureZone.height) + destY, TextureFormat.RGB24, false);
        texture.ReadPixels(captureZone, destX, destY, false);
        texture.Apply();
        return texture;


    }








}
