// Stand-in for the game's servers (placeholder until issue 12).
namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            return 0;
        }
    }
}
