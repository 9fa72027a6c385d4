// Stands in for SpriteRoot of EZGUI's sprite system: the base of every sprite-drawn object. It holds the
// size, colour, texture, UV rectangle, hidden flag and render camera the game sets and reads; nothing is drawn.
using UnityEngine;

public class SpriteRoot : MonoBehaviour
{
    // Public fields are the sprite's saved state, copied when the object is instantiated.
    public float width;
    public float height;
    public Color color = Color.white;
    public bool hidden;
    public Camera renderCamera;
    public Texture2D texture;
    public Rect uvRect = new Rect(0f, 0f, 1f, 1f);

    Rect pendingUVs = new Rect(0f, 0f, 1f, 1f);

    public virtual Color Color
    {
        get { return color; }
        set { color = value; }
    }

    public virtual void SetColor(Color c)
    {
        Color = c;
    }

    public virtual Camera RenderCamera
    {
        get { return renderCamera; }
        set { renderCamera = value; }
    }

    public virtual void SetSize(float w, float h)
    {
        width = w;
        height = h;
    }

    public virtual void Hide(bool tf)
    {
        hidden = tf;
    }

    public bool IsHidden()
    {
        return hidden;
    }

    public virtual void SetTexture(Texture2D tex)
    {
        texture = tex;
    }

    // UVs given by SetUVs take effect at the next UpdateUVs.
    public virtual void SetUVs(Rect uv)
    {
        pendingUVs = uv;
    }

    public virtual void UpdateUVs()
    {
        uvRect = pendingUVs;
    }

    // Pixel position in the texture (origin top-left, y down) to UV position (origin bottom-left).
    public Vector2 PixelCoordToUVCoord(Vector2 xy)
    {
        Vector2 size = TextureSize();
        if (size.x <= 0f || size.y <= 0f)
            return Vector2.zero;
        return new Vector2(xy.x / size.x, 1f - xy.y / size.y);
    }

    // A distance in pixels to the same distance in UV units.
    public Vector2 PixelSpaceToUVSpace(Vector2 xy)
    {
        Vector2 size = TextureSize();
        if (size.x <= 0f || size.y <= 0f)
            return Vector2.zero;
        return new Vector2(xy.x / size.x, xy.y / size.y);
    }

    Vector2 TextureSize()
    {
        if (texture == null)
            return Vector2.zero;
        return new Vector2(texture.width, texture.height);
    }
}
