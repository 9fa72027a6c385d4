// Stand-in for the Unity engine: immediate-mode GUI. Nothing is drawn.
namespace UnityEngine
{
    public static class GUI
    {
        public static void DrawTexture(Rect position, Texture image)
        {
        }
    }
}
