using UnityEngine;
using Xunit;

public class RenderTextureFreeTests
{
    [Fact]
    public void CaptureMakesATextureOfTheZonePlusTheOffset()
    {
        Texture texture = RenderTextureFree.Capture(new Rect(0, 0, 320, 200), 5, 7);
        Assert.Equal(325, texture.width);
        Assert.Equal(207, texture.height);
        Assert.NotSame(texture, RenderTextureFree.Capture(new Rect(0, 0, 320, 200), 5, 7));
    }
}
