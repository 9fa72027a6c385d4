/*
 * Loads three shipped configuration files and checks what their lookups return: action animations
 * and the replies to them, bone rows split into house and street lists, and texts that depend on
 * DogsGameDefines.Attribute_IS_CHN_Version. Each test starts with UseShippedData, which resets the
 * engine and points Resources at the data files beside the tests.
 */
using System;
using System.Collections;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void ActionAnimationAnswersWithTheReplyAnimations()
        {
            GameSession.UseShippedData();
            ActionAnimationConfig.LoadConfig(GameDefines.ActionAnimationConfigPath);

            // "play" has two animation cells, and the second one is golden_jump.
            ArrayList play = ActionAnimationConfig.GetActionList("play");
            Assert.Equal(2, play.Count);
            Assert.Equal("golden_jump", ((ActionAnimationConfig.AnimationCell)play[1]).animationName);
            // "play" is answered only by "play_back"; a reply-only action ends the exchange.
            ArrayList reply = ActionAnimationConfig.GetRelativeAction("play");
            Assert.Same(ActionAnimationConfig.GetActionList("play_back"), reply);
            Assert.Null(ActionAnimationConfig.GetRelativeAction("play_back"));
            // GetRandomAction picks at random, so the test accepts either of the two actions it
            // can return with this data.
            string started = ActionAnimationConfig.GetRandomAction();
            Assert.True(started == "sniff" || started == "play");
        }

        [Fact]
        public void AnimBoneSplitsHouseAndStreetRows()
        {
            GameSession.UseShippedData();
            AnimBoneConfig.LoadConfig("DogConfigs/AnimBoneConfig");

            AnimBoneConfig.AnimBone eye = AnimBoneConfig.AnimBone_List.Find(b => b.animPrefix == "golden_eye");
            Assert.Equal("Bip01 Head", eye.boneName);
            Assert.True(eye.recursive);
            Assert.Equal(2, AnimBoneConfig.StreetAnimBone_List.Count);
        }

        [Fact]
        public void LanguagePackSetsTheTextsOfTheChosenLanguage()
        {
            GameSession.UseShippedData();
            try
            {
                // With the flag at -1 the language pack sets the English reply text. The finally
                // block sets the flag back to 1 and reloads, and the last assertion checks that
                // the other text is back for the tests that follow.
                DogsGameDefines.Attribute_IS_CHN_Version = -1;
                LanguageInfo.LoadFromXml("DogConfigs/PtLanguage");
                Assert.Equal("Reply", DogsGameDefines.MailBox_Reply_Text);
            }
            finally
            {
                DogsGameDefines.Attribute_IS_CHN_Version = 1;
                LanguageInfo.LoadFromXml("DogConfigs/PtLanguage");
            }
            Assert.Equal("回复", DogsGameDefines.MailBox_Reply_Text);
        }
    }
}
