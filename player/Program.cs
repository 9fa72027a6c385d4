// The start: does Unity's part for the game client (placeholder until issue 13).
namespace Player
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            return 0;
        }
    }
}
