// Stands in for EZGUI's SpriteText: a text label. It holds the text, colour, alignment, anchor, wrapping width,
// character size, password flag and hidden flag the game sets; nothing is drawn.
using UnityEngine;

public class SpriteText : MonoBehaviour
{
    public enum Alignment_Type
    {
        Left
    }

    public enum Anchor_Pos
    {
        Middle_Left
    }

    // Public fields are the label's saved state, copied when the object is instantiated.
    public string text = "";
    public Color color = Color.white;
    public Alignment_Type alignment;
    public float maxWidth;
    public bool password;
    public float characterSize = 1f;
    public Anchor_Pos anchor;
    public bool hidden;

    public string Text
    {
        get { return text; }
        set { text = value == null ? "" : value; }
    }

    public Color Color
    {
        get { return color; }
        set { color = value; }
    }

    public Anchor_Pos Anchor
    {
        get { return anchor; }
        set { anchor = value; }
    }

    public void SetCharacterSize(float size)
    {
        characterSize = size;
    }

    public void Hide(bool tf)
    {
        hidden = tf;
    }

    // Width of the widest line, each character taking characterSize (no font metrics are loaded here).
    public float TotalWidth
    {
        get
        {
            int longest = 0;
            foreach (string line in Text.Split('\n'))
                if (line.Length > longest)
                    longest = line.Length;
            return longest * characterSize;
        }
    }
}
