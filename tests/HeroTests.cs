/*
 * Checks the hero's walking, the selection of nearby interactables, windows, the tutorial steps
 * and quitting, all driven through Play's commands or directly through Engine. Each test starts a
 * fresh level, and the assertions read animator parameters, entity flags and HUD or window
 * elements.
 */
using System.Linq;
using Code.Gameplay.Quests.Services;
using Code.Gameplay.Windows;
using UnityEngine;
using UnityEngine.UIElements;
using Xunit;

namespace Game.Tests
{
    public class HeroTests
    {
        /// <summary>
        /// Searches inactive children as well, because the arrow is hidden whenever its object is
        /// not selected.
        /// </summary>
        private static Transform Arrow(string name) =>
            Play.Find(name).GetComponentsInChildren<Transform>(true).First(t => t.gameObject.name == "Arrow");

        [Fact]
        public void Holding_an_axis_key_walks_the_hero_at_its_speed_and_releasing_it_stops_with_the_last_facing()
        {
            Play.Start();

            Engine.HoldKeys(new[] { KeyCode.W });
            Engine.Frame();
            Assert.Equal(true, Play.Animator("Hero", "IsMoving"));
            Assert.Equal(1f, Play.Animator("Hero", "Vertical"));

            // At 0.06 per frame, 50 frames of D move the hero 3 units across. The y of 0.06 comes
            // from the one W frame, and Horizontal stays at 1 after stopping, so the last facing
            // is kept.
            Play.Run("D 50");

            Vector3 position = Play.Find("Hero").transform.position;
            Assert.InRange(position.x, 2.9f, 3.1f);
            Assert.Equal(0.06f, position.y, 3);
            Assert.Equal(false, Play.Animator("Hero", "IsMoving"));
            Assert.Equal(1f, Play.Animator("Hero", "Horizontal"));
            Assert.False(Play.Entity("Hero").isMoving);
        }

        [Fact]
        public void Coming_near_an_interactable_selects_it_and_bounces_its_arrow_and_walking_away_puts_the_arrow_back()
        {
            Play.Start();
            Transform arrow = Arrow("WillTerminal");

            Play.WalkTo("WillTerminal");
            // The arrow's height is sampled on arrival and again 7 frames later, and a difference
            // shows that it is bouncing.
            float y = arrow.localPosition.y;
            Play.Run("wait 7");

            Assert.True(Play.Entity("WillTerminal").isSelected);
            Assert.Single(Contexts.sharedInstance.game.GetEntities(), e => e.isSelected);
            Assert.True(arrow.gameObject.activeSelf);
            Assert.NotEqual(y, arrow.localPosition.y);

            // 60 frames to the left is 3.6 units, which leaves the selection radius. The arrow is
            // then hidden and put back at local (0, 1).
            Play.Run("A 60");

            Assert.False(Play.Entity("WillTerminal").isSelected);
            Assert.False(arrow.gameObject.activeSelf);
            Assert.Equal(new Vector3(0f, 1f), arrow.localPosition);
        }

        [Fact]
        public void The_Will_terminal_opens_its_window_with_the_completed_quests_checked()
        {
            Play.Start();
            // Pressing E at the start, away from every terminal, must open no window.
            Play.Run("E;wait 1");
            Assert.Empty(Play.Windows());

            Play.WalkTo("NavigationTerminal");
            Play.Run("E");
            Play.WalkTo("WillTerminal");
            Play.Run("E;wait 1");

            BaseWindow window = Assert.Single(Play.Windows());
            Assert.Equal(WindowId.WillWindow, window.WindowId);
            VisualElement root = window.GetComponent<UIDocument>().rootVisualElement;
            Assert.True(root.Q<Image>("NavigationCheck").visible);
            Assert.False(root.Q<Image>("WardroomCheck").visible);
        }

        [Fact]
        public void The_close_button_or_the_close_key_closes_the_last_window_and_raises_a_close_request()
        {
            Play.Start();
            // With no window open, Escape must not create a close request entity.
            Play.Run("Escape;wait 1");
            Assert.DoesNotContain(Contexts.sharedInstance.game.GetEntities(), e => e.isCloseWindowRequest);

            Play.WalkTo("WillTerminal");
            Play.Run("E;wait 1;click CloseButton;wait 2");
            Assert.Empty(Play.Windows());
            Assert.True(Play.Shown(Play.Hud().Q<Label>("Step2")));

            Play.Run("E;wait 1;Escape;wait 1");
            Assert.Empty(Play.Windows());
            Assert.Contains(Contexts.sharedInstance.game.GetEntities(), e => e.isCloseWindowRequest);
        }

        [Fact]
        public void The_tutorial_shows_each_step_until_the_wardroom_quest_is_done()
        {
            Play.Start();
            VisualElement hud = Play.Hud();
            // Compares the visibility of the six step labels with the one expected. Step(0)
            // expects all six hidden, since no index equals 0.
            void Step(int shown) =>
                Assert.Equal(Enumerable.Range(1, 6).Select(i => i == shown), Enumerable.Range(1, 6).Select(i => Play.Shown(hud.Q<Label>($"Step{i}"))));

            Step(1);
            Play.WalkTo("WillTerminal");
            Play.Run("E;wait 1;Escape;wait 2");
            Step(2);
            Play.WalkTo("WardroomTerminal 1");
            Play.Run("E;wait 2");
            Step(3);
            Play.Run("Escape;wait 2");
            Step(4);
            Play.Run("F;wait 2");
            Step(5);
            Play.WalkTo("WardroomTerminal 2");
            Play.Run("E;wait 2");
            Step(6);
            Play.Run("E 170;wait 2");
            Assert.True(Play.Resolve<IQuestService>().IsCompleted(Quest.Wardroom));
            Step(0);
        }

        [Fact]
        public void The_exit_button_quits()
        {
            Play.Start();

            // The look command's output after the quit is expected to be exactly quit.
            string output = Play.Run("click ExitButton;wait 10;look");

            Assert.True(Application.isQuitRequested);
            Assert.Equal("quit", output.Trim());
        }
    }
}
