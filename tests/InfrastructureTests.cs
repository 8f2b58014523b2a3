/*
 * Checks the wiring under the gameplay: the bootstrap into Main, view-to-entity linking and
 * cleanup, restarting, a failing state transition, and entity ToString output. Tests reach
 * services through the project container with Play.Resolve and inspect the shared Entitas game
 * context directly. One test binds an extra state into that container and captures Console.Error
 * to see the logged failure.
 */
using System;
using System.IO;
using System.Linq;
using Code.Gameplay.Quests.Services;
using Code.Shared.Common.Collisions;
using Code.Shared.Common.Entity;
using Code.Shared.Infrastructure.States.Abstractions;
using Code.Shared.Infrastructure.States.StateMachine;
using RSG;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UIElements;
using Xunit;

namespace Game.Tests
{
    public class InfrastructureTests
    {
        [Fact]
        public void Bootstrap_loads_Main_starts_the_services_and_music_and_runs_the_gameplay_loop()
        {
            Play.Start();

            Assert.Equal("Main", SceneManager.GetActiveScene().name);
            Assert.True(Play.Find("ProjectContext").GetComponent<AudioSource>().isPlaying);
            Assert.True(Play.Shown(Play.Hud().Q<Label>("Step1")));
            Assert.False(Play.Resolve<IQuestService>().IsCompleted(Quest.Wardroom));
            Assert.Contains(Contexts.sharedInstance.game.GetEntities(), e => e.isInput);
        }

        [Fact]
        public void A_scene_view_becomes_an_entity_and_a_destructed_entity_loses_its_view_at_cleanup()
        {
            Play.Start();
            GameObject terminal = Play.Find("WillTerminal");
            GameEntity entity = Play.Entity("WillTerminal");
            // The collider id is taken up front because the collider goes away with the view.
            // Afterwards the registry must return null for that id.
            int collider = terminal.GetComponent<Collider2D>().GetInstanceID();
            var registry = Play.Resolve<ICollisionRegistry>();

            Assert.True(entity.hasId && entity.hasView && entity.isWillTerminal && entity.isInteractable && entity.hasInteractPosition);
            Assert.Same(entity, registry.Get(collider));
            string[] views = { "Hero", "Bot 1", "Bot 2", "WillTerminal", "WardroomTerminal 1", "WardroomTerminal 2", "NavigationTerminal", "Reactor" };
            Assert.Equal(views.Length, views.Select(v => Play.Entity(v).Id).Distinct().Count());

            entity.isDestructed = true;
            Play.Run("wait 1");

            Assert.True(terminal == null);
            Assert.DoesNotContain(entity, Contexts.sharedInstance.game.GetEntities());
            Assert.Null(registry.Get(collider));
        }

        [Fact]
        public void Restart_reloads_Main_with_fresh_entities_quests_tutorial_and_music()
        {
            Play.Start();
            Play.WalkTo("NavigationTerminal");
            Play.Run("E;wait 2");
            GameObject oldHero = Play.Find("Hero");
            int oldId = Play.Entity("Hero").Id;
            Assert.True(Play.Resolve<IQuestService>().IsCompleted(Quest.Navigation));

            // R restarts the level. The old hero object must be destroyed, and the new hero must
            // get a different id, so ids are not reused across the reload.
            Play.Run("R;wait 5");

            Assert.True(oldHero == null);
            GameEntity hero = Play.Entity("Hero");
            Assert.NotEqual(oldId, hero.Id);
            Assert.Single(Contexts.sharedInstance.game.GetEntities(), e => e.isHero);
            Assert.All(new[] { "Bot 1", "Bot 2" }, b => Assert.True(Play.Entity(b).isIdle));
            Assert.False(Play.Resolve<IQuestService>().IsCompleted(Quest.Navigation));
            Assert.True(Play.Shown(Play.Hud().Q<Label>("Step1")));
            Assert.True(Play.Find("ProjectContext").GetComponent<AudioSource>().isPlaying);

            // 20 frames of D at 0.06 per frame is 1.2 units, so an x above 1 shows that the
            // reloaded hero answers input.
            Play.Run("D 20");
            Assert.True(Play.Find("Hero").transform.position.x > 1f);
        }

        /// <summary>
        /// A state whose Enter throws, used to break the state machine's transition chain. Its
        /// BeginExit resolves at once.
        /// </summary>
        private class FailingState : IState
        {
            public void Enter() => throw new InvalidOperationException("enter failed");
            public IPromise BeginExit() => Promise.Resolved();
        }

        [Fact]
        public void Leaving_gameplay_waits_for_the_end_of_frame_and_a_failure_in_the_chain_is_logged()
        {
            Play.Start();
            var errors = new StringWriter();
            TextWriter console = Console.Error;
            // Console.Error is redirected to capture the logged failure. The finally block
            // restores it so that an assertion failing inside cannot leave later output going into
            // this buffer.
            Console.SetError(errors);
            try
            {
                // Bound as a single instance in the project container so that the state machine
                // can resolve it by type.
                Zenject.ProjectContext.Instance.Container.Bind<FailingState>().AsSingle();
                Play.Resolve<IGameStateMachine>().Enter<FailingState>();
                // The entities still exist right after Enter because leaving gameplay waits for
                // the end of the frame. Only after one more frame are they cleared and the music
                // stopped.
                Assert.NotEmpty(Contexts.sharedInstance.game.GetEntities());

                Play.Run("wait 1");
            }
            finally
            {
                Console.SetError(console);
            }

            Assert.Contains("enter failed", errors.ToString());
            Assert.Empty(Contexts.sharedInstance.game.GetEntities());
            Assert.False(Play.Find("ProjectContext").GetComponent<AudioSource>().isPlaying);
        }

        [Fact]
        public void An_entity_prints_its_name_and_its_current_components()
        {
            Play.Start();
            GameEntity will = Play.Entity("WillTerminal");

            // ToString must begin with a name, then Id:value, then a parenthesised component list.
            // The reactor has no dedicated name and prints Entity, and an entity holding only an
            // Id starts with Id.
            Assert.StartsWith($"Hero Id:{Play.Entity("Hero").Id} (", Play.Entity("Hero").ToString());
            Assert.StartsWith($"Bot Id:{Play.Entity("Bot 1").Id} (", Play.Entity("Bot 1").ToString());
            Assert.StartsWith($"WardroomTerminal Id:{Play.Entity("WardroomTerminal 1").Id} (", Play.Entity("WardroomTerminal 1").ToString());
            Assert.StartsWith($"Entity Id:{Play.Entity("Reactor").Id} (", Play.Entity("Reactor").ToString());
            Assert.StartsWith($"WillTerminal Id:{will.Id} (", will.ToString());
            Assert.DoesNotContain("Selected", will.ToString());
            Assert.StartsWith("Id", CreateEntity.GameEmpty().AddId(100).ToString());

            Play.WalkTo("WillTerminal");

            // Walking up selects the terminal, so Selected then appears among its components.
            Assert.Contains("Selected", will.ToString());
        }
    }
}
