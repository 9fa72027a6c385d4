/*
 * The player's startup routine is run for five engine steps of 0.05 s. The test then checks that
 * the GameStart level is loaded with the main logic, the net base and the pet list in place.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class StartTests
    {
        [Fact]
        public void PlayerSetupStartsTheGame()
        {
            EngineLoop.Reset();
            Player.Program.Setup();
            EngineLoop.Run(5, 0.05f);

            Assert.Equal("GameStart", Application.loadedLevelName);
            Assert.NotNull(newGameMain.instance);
            Assert.NotNull(NetControl.instance.netbase);
            Assert.NotEmpty(PetListCofig.petList);
            Assert.NotNull(GameObject.Find("GameMainLogic"));
        }
    }
}
