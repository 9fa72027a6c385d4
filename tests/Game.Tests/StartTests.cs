using Xunit;

namespace Game.Tests
{
    public class StartTests
    {
        [Fact]
        public void PlayerExitsCleanly()
        {
            Assert.Equal(0, Player.Program.Main(new string[0]));
        }
    }
}
