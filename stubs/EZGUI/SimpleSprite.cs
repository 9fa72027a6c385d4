// Stands in for SimpleSprite of EZGUI's sprite system: a sprite showing one fixed part of its texture.
using UnityEngine;

public class SimpleSprite : SpriteRoot
{
    // Size in world units, then the part of the texture shown: its lower-left pixel and its size in pixels.
    public void Setup(float w, float h, Vector2 lowerleftPixel, Vector2 pixeldimensions)
    {
        SetSize(w, h);
        Vector2 ll = PixelCoordToUVCoord(lowerleftPixel);
        Vector2 dim = PixelSpaceToUVSpace(pixeldimensions);
        SetUVs(new Rect(ll.x, ll.y, dim.x, dim.y));
        UpdateUVs();
    }
}
