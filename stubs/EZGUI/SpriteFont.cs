// Stands in for EZGUI's SpriteFont and FontStore: a font built from its definition text (a TextAsset), and the
// store that keeps one font per definition. Building a font again from a definition replaces the stored one.
using System.Collections.Generic;
using UnityEngine;

public class SpriteFont
{
    string definition;

    public SpriteFont(TextAsset def)
    {
        definition = def != null ? def.text : "";
        if (def != null)
            FontStore.Put(def, this);
    }
}

public static class FontStore
{
    static Dictionary<TextAsset, SpriteFont> fonts = new Dictionary<TextAsset, SpriteFont>();

    public static SpriteFont GetFont(TextAsset fontDef)
    {
        if (fontDef == null)
            return null;
        SpriteFont f;
        if (fonts.TryGetValue(fontDef, out f))
            return f;
        return new SpriteFont(fontDef);
    }

    internal static void Put(TextAsset fontDef, SpriteFont font)
    {
        fonts[fontDef] = font;
    }
}
