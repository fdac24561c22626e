/*
 * Cycles a material's main texture through the array at speed textures per second, wrapping back
 * to the first.
 */
using UnityEngine;

public class TextureAnimator : MonoBehaviour {

    public float speed;
    public Material material;

    public Texture[] textures;

    private float frameTime;

	void Update () {

        int n = textures.Length;
        if(n == 0)
            return;

        frameTime += Time.deltaTime * speed;

        material.mainTexture = textures[(int)Mathf.Abs(frameTime) % n];

    }
}
