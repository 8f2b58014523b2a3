/*
 * Drives a fresh level through Play's host commands to check the reactor event that follows the
 * navigation quest: the delayed breakdown, the countdown label, repair, and the win and lose
 * curtains. Most tests complete navigation first because the event timeline starts there. Wait
 * lengths are picked to land just before or just after each expected moment.
 */
using Code.Gameplay.Quests.Services;
using UnityEngine.UIElements;
using Xunit;

namespace Game.Tests
{
    public class EventTests
    {
        private static bool Broken() => (bool)Play.Animator("Reactor", "IsBroken");

        private static Label Countdown() => Play.Hud().Q<Label>("EventTimerLabel");

        private static void CompleteNavigation()
        {
            Play.WalkTo("NavigationTerminal");
            Play.Run("E");
        }

        [Fact]
        public void The_navigation_terminal_completes_its_quest_once()
        {
            Play.Start();
            CompleteNavigation();

            Assert.True(Play.Resolve<IQuestService>().IsCompleted(Quest.Navigation));
            Assert.True(Play.Hud().Q<Label>("TaskText").visible);
            // The task text must hide within 155 frames of the quest finishing, and pressing E
            // again afterwards must neither show it again nor complete the wardroom quest.
            Play.Run("wait 155");
            Assert.False(Play.Hud().Q<Label>("TaskText").visible);

            Play.Run("E;wait 1");
            Assert.False(Play.Hud().Q<Label>("TaskText").visible);
            Assert.False(Play.Resolve<IQuestService>().IsCompleted(Quest.Wardroom));
        }

        [Fact]
        public void The_reactor_breaks_five_seconds_after_the_first_quest_and_counts_down_from_thirty()
        {
            Play.Start();
            CompleteNavigation();
            // At 0.02 s per frame, the factor in Play's HeroStep, five seconds is 250 frames.
            // Waiting 240 frames and then stepping one frame at a time, up to 20 more, catches the
            // first frame the countdown appears.
            Play.Run("wait 240");
            Assert.False(Broken());
            Assert.False(Play.Shown(Play.Hud().Q<Label>("EventLabel")));

            for (int frame = 0; frame < 20 && !Play.Shown(Countdown()); frame++)
                Play.Run("wait 1");

            Assert.True(Play.Shown(Play.Hud().Q<Label>("EventLabel")));
            Assert.Equal("До взрыва реактора осталось 30 секунд", Countdown().text);
            // The label shows whole seconds left, rounded down: one frame after 30 it reads 29, 46
            // frames after 30 it still reads 29, and 56 frames after 30 it reads 28.
            Play.Run("wait 1");
            Assert.True(Broken());
            Assert.Equal("До взрыва реактора осталось 29 секунд", Countdown().text);
            Play.Run("wait 45");
            Assert.Equal("До взрыва реактора осталось 29 секунд", Countdown().text);
            Play.Run("wait 10");
            Assert.Equal("До взрыва реактора осталось 28 секунд", Countdown().text);
        }

        [Fact]
        public void Interacting_with_the_broken_reactor_repairs_it_and_stops_the_countdown()
        {
            Play.Start();
            CompleteNavigation();
            Play.WalkTo("Reactor");
            // The first E comes before the reactor breaks and must do nothing. After 300 more
            // frames the reactor is broken, and the second E repairs it.
            Play.Run("E;wait 1");
            Assert.False(Broken());

            Play.Run("wait 300;E;wait 1");

            Assert.False(Broken());
            Assert.False(Play.Shown(Countdown()));
            string shown = Countdown().text;
            // 1600 frames reaches well past the moment the countdown would have expired, so an
            // unchanged label and no lose curtain show that the timer stopped.
            Play.Run("wait 1600");
            Assert.Equal(shown, Countdown().text);
            Assert.False(Play.Find("LoseCurtain").activeSelf);
        }

        [Fact]
        public void The_countdown_running_out_shows_the_lose_curtain()
        {
            Play.Start();
            CompleteNavigation();

            // The reactor breaks about 250 frames after navigation, and the 30-second countdown is
            // about 1500 more frames, so the lose curtain is due between frame 1700 and frame
            // 1800.
            Play.Run("wait 1700");
            Assert.False(Play.Find("LoseCurtain").activeSelf);
            Play.Run("wait 100");

            Assert.True(Play.Find("LoseCurtain").activeSelf);
            Assert.False(Play.Find("WinCurtain").activeSelf);
        }

        [Fact]
        public void Completing_both_quests_shows_the_win_curtain_once()
        {
            Play.Start();
            CompleteNavigation();
            Play.WalkTo("WardroomTerminal 1");
            Play.Run("F;wait 1");
            Play.WalkTo("WardroomTerminal 2");
            Play.Run("E;wait 1;E 170");

            Assert.True(Play.Find("WinCurtain").activeSelf);
            Assert.DoesNotContain(Contexts.sharedInstance.game.GetEntities(), e => e.isWinGame);
        }
    }
}
