/*
 * Drives a house dog's AllPetManager through the engine loop to check its state changes. Eating
 * and drinking run their state-machine states and then return to idle, and a scene change followed
 * by ResetSM loads the street machine. MakeHouseDog builds the dog's object tree by hand, and Run
 * advances game time in 0.1-second frames.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class DogTests
    {
        // A house dog made as newGameMain.CreateNewPet makes it: a "PetControl_<user>_<dog>"
        // controller with the model (which has a "Null" bone root) parented at its origin, with
        // an AudioSource and an AllPetManager; the scene's machine comes from StateMachineConfig.
        static AllPetManager MakeHouseDog()
        {
            // The engine is reset and one frame is run so newGameMain has started before
            // StateMachineConfig builds the house machine. The dog is only created after that.
            EngineLoop.Reset();
            GameObject logic = new GameObject("GameMainLogic");
            newGameMain main = logic.AddComponent<newGameMain>();
            EngineLoop.Step(0.02f);
            main.curScene = newGameMain.GameScene._GAMEHOUSE;
            StateMachineConfig.Reset();

            GameObject control = new GameObject("PetControl_1_5");
            GameObject model = new GameObject("golden");
            model.AddComponent<Animation>();
            new GameObject("Null").transform.parent = model.transform;
            model.AddComponent<AudioSource>();
            AllPetManager dog = model.AddComponent<AllPetManager>();
            model.transform.parent = control.transform;
            model.transform.localPosition = Vector3.zero;
            // A second frame lets the dog's newly added components start before the test reads
            // their state.
            EngineLoop.Step(0.02f);
            return dog;
        }

        static void Run(float seconds)
        {
            // The frame count is seconds divided by 0.1, with any fraction cut off by the cast.
            // Run(1f) asks for 10 frames and Run(10f) for 100.
            EngineLoop.Run((int)(seconds / 0.1f), 0.1f);
        }

        [Fact]
        public void EatingAndDrinkingRunTheirStatesThenIdle()
        {
            AllPetManager dog = MakeHouseDog();
            Assert.False(dog.INIT_FLAG);
            // dog_id 5 is the last part of the controller's name "PetControl_1_5"; INIT_FLAG is
            // still false at this point.
            Assert.Equal(5, dog.dog_id);
            Assert.Equal("stand", dog.CurrentSMState);

            dog.ChangePetState(AllPetManager._PET_STATE.PET_EAT);
            Run(1f);
            Assert.Equal("eat", dog.CurrentSMState);
            Assert.False(dog.CurrentStateFinished);
            // Ten more seconds are enough with this data for eating to end. Afterwards curState is
            // idle and mLastState keeps the state that just ran.
            Run(10f);
            Assert.Equal(AllPetManager._PET_STATE.PET_IDLE, dog.curState);
            Assert.Equal(AllPetManager._PET_STATE.PET_EAT, dog.mLastState);
            Assert.Equal("stand", dog.CurrentSMState);

            dog.ChangePetState(AllPetManager._PET_STATE.PET_DRINK);
            Run(1f);
            Assert.Equal("drink", dog.CurrentSMState);
            Run(10f);
            Assert.Equal(AllPetManager._PET_STATE.PET_DRINK, dog.mLastState);
            Assert.Equal("stand", dog.CurrentSMState);
        }

        [Fact]
        public void ResetSMLoadsTheNewScenesMachine()
        {
            AllPetManager dog = MakeHouseDog();
            newGameMain.instance.curScene = newGameMain.GameScene._GAMESTREET;
            StateMachineConfig.Reset();
            // The street machine and the street AI target are both set before ResetSM. ResetSM
            // then puts the dog in streetstand and in PET_STREET_IDLE.
            dog.ReSetAItarget("street");
            dog.ResetSM();
            Assert.Equal("streetstand", dog.CurrentSMState);
            Assert.Equal(AllPetManager._PET_STATE.PET_STREET_IDLE, dog.curState);
        }
    }
}
