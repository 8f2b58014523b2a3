/*
 * Checks the wardroom quest: sending bots to terminals with F, clearing them with C, and the
 * minigame in which holding E transfers a message. Terminal status and the transfer display are
 * read from TextMeshPro texts, and bot state from the two bot entities. The transfer advances only
 * while every other terminal has a bot.
 */
using System.Linq;
using Code.Gameplay.Quests.Services;
using Code.Gameplay.Windows;
using TMPro;
using UnityEngine;
using UnityEngine.UIElements;
using Xunit;

namespace Game.Tests
{
    public class WardroomTests
    {
        private static string Status(string text) => Play.Find(text).GetComponent<TextMeshPro>().text;

        private static GameEntity[] Bots() => new[] { Play.Entity("Bot 1"), Play.Entity("Bot 2") };

        /// <summary>
        /// Walks to the terminal and presses F, which requests a bot there, then lets one frame
        /// pass.
        /// </summary>
        private static void SendBotTo(string terminal)
        {
            Play.WalkTo(terminal);
            Play.Run("F;wait 1");
        }

        [Fact]
        public void The_bot_command_sends_one_idle_bot_to_the_terminal_which_goes_online_at_once()
        {
            Play.Start();
            SendBotTo("WardroomTerminal 1");
            GameEntity terminal = Play.Entity("WardroomTerminal 1");

            // The terminal goes online in the same frame the bot is requested, before the bot
            // arrives, and exactly one of the two bots stops being idle.
            Assert.True(terminal.isBotAssigned && terminal.isOnline);
            Assert.Equal("ПОДКЛЮЧЕН", Status("TerminalStartText"));
            GameEntity bot = Assert.Single(Bots(), b => !b.isIdle);
            string name = bot == Play.Entity("Bot 1") ? "Bot 1" : "Bot 2";
            Assert.Equal(true, Play.Animator(name, "IsMoving"));

            // A second F on the same terminal must not send the other bot. After 300 frames the
            // first bot has stopped within 0.2 units of the interact position and is interacting.
            Play.Run("F;wait 300");

            Assert.Single(Bots(), b => !b.isIdle);
            Assert.True(bot.isInteracting);
            Assert.Equal(false, Play.Animator(name, "IsMoving"));
            Assert.True(Vector2.Distance(terminal.InteractPosition, Play.Find(name).transform.position) < 0.2f);
        }

        [Fact]
        public void Clear_markers_sends_every_bot_back_to_idle_and_takes_terminals_without_a_bot_offline()
        {
            Play.Start();
            SendBotTo("WardroomTerminal 1");

            // C sends both bots back to idle and stops them, and the terminal, now without a bot,
            // goes offline.
            Play.Run("C;wait 1");

            GameEntity terminal = Play.Entity("WardroomTerminal 1");
            Assert.All(Bots(), b => Assert.True(b.isIdle && !b.isTargetMoving && !b.isMoving));
            Assert.False(terminal.isBotAssigned || terminal.isBotRequested || terminal.isOnline);
            Assert.Equal("ОТКЛЮЧЕН", Status("TerminalStartText"));
        }

        [Fact]
        public void A_wardroom_terminal_opens_the_minigame_with_its_camera_and_holds_the_interact_key()
        {
            Play.Start();
            Play.WalkTo("WardroomTerminal 1");
            Play.Run("E;wait 1");

            BaseWindow window = Assert.Single(Play.Windows());
            Assert.Equal("КАЮТ-КОМПАНИЯ", window.GetComponent<UIDocument>().rootVisualElement.Q<Label>("HeaderText").text);
            Assert.True(Play.Entity("WardroomTerminal 1").isOnline);
            Assert.True(Play.CameraOn("WardroomCamera"));
            Assert.False(Play.CameraOn("MainCamera"));

            // A second E inside the minigame must open no further window and create no second
            // minigame entity.
            Play.Run("E;wait 1");

            Assert.Single(Play.Windows());
            Assert.Single(Contexts.sharedInstance.game.GetEntities(), e => e.isMinigame);
        }

        [Fact]
        public void Holding_the_interact_key_transfers_the_message_only_while_every_other_terminal_has_a_bot()
        {
            Play.Start();
            Play.WalkTo("WardroomTerminal 2");
            // With terminal 1 still without a bot, 50 frames of E leave the transfer at 0%.
            Play.Run("E;wait 1;E 50");
            Assert.Equal("ПЕРЕДАЧА ДАННЫХ... 0%", Play.Display());

            Play.Run("Escape;wait 1");
            SendBotTo("WardroomTerminal 1");
            Play.WalkTo("WardroomTerminal 2");
            Play.Run("E;wait 1");
            // 30% after 50 frames is 0.6% a frame, so a full transfer takes about 167 frames,
            // which is why 170 frames of E are held elsewhere.
            Engine.HoldKeys(new[] { KeyCode.E });
            for (int i = 0; i < 50; i++)
                Engine.Frame();

            Assert.Equal("ПЕРЕДАЧА ДАННЫХ... 30%", Play.Display());
            Assert.Equal(23f, Play.Find("Message").transform.position.x, 3);

            // Releasing the key must remove the progress component within two frames.
            Engine.HoldKeys(new KeyCode[0]);
            Play.Run("wait 2");
            Assert.DoesNotContain(Contexts.sharedInstance.game.GetEntities(), e => e.hasMessageTransferProgress);
        }

        [Fact]
        public void A_full_transfer_wins_the_wardroom_quest_clears_the_markers_and_keeps_the_display()
        {
            Play.Start();
            SendBotTo("WardroomTerminal 1");
            Play.WalkTo("WardroomTerminal 2");
            // Winning frees the bots and unassigns terminal 1, but the display keeps 100%, even
            // after the task text hides.
            Play.Run("E;wait 1;E 170");

            Assert.True(Play.Resolve<IQuestService>().IsCompleted(Quest.Wardroom));
            Assert.True(Play.Hud().Q<Label>("TaskText").visible);
            Assert.All(Bots(), b => Assert.True(b.isIdle));
            Assert.False(Play.Entity("WardroomTerminal 1").isBotAssigned);
            Assert.Equal("ПЕРЕДАЧА ДАННЫХ... 100%", Play.Display());

            Play.Run("wait 150;Escape");
            Assert.False(Play.Hud().Q<Label>("TaskText").visible);
            Assert.Equal("ПЕРЕДАЧА ДАННЫХ... 100%", Play.Display());

            Play.WalkTo("WillTerminal");
            Play.Run("E;wait 1");
            Assert.True(Play.Windows().Single().GetComponent<UIDocument>().rootVisualElement.Q<Image>("WardroomCheck").visible);
        }

        [Fact]
        public void Closing_the_minigame_brings_back_the_main_camera_and_the_hero_and_takes_botless_terminals_offline()
        {
            Play.Start();
            Play.WalkTo("WardroomTerminal 2");
            // Terminal 2 had no bot, so closing the minigame takes it offline and removes the
            // minigame entities. The E afterwards shows that interaction works again.
            Play.Run("E;wait 1;click CloseButton;wait 3");

            Assert.Empty(Play.Windows());
            Assert.True(Play.CameraOn("MainCamera"));
            Assert.False(Play.CameraOn("WardroomCamera"));
            Assert.False(Play.Entity("WardroomTerminal 2").isOnline);
            Assert.Equal("ОТКЛЮЧЕН", Status("TerminalEndText"));
            Assert.DoesNotContain(Contexts.sharedInstance.game.GetEntities(), e => e.isMinigame || e.isMinigameInput);

            Play.Run("E;wait 1");
            Assert.Single(Play.Windows());
        }
    }
}
