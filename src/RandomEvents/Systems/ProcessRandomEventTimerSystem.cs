/*
 * Counts down each active event timer and publishes its floor in whole seconds; when the timer
 * drops below zero, marks the entity destructed and loses the game.
 */
using Code.Gameplay.EndGame.Services;
using Code.Gameplay.RandomEvents.Services;
using Code.Shared.Common.Time;
using Entitas;
using UnityEngine;

namespace Code.Gameplay.RandomEvents.Systems
{
  public class ProcessRandomEventTimerSystem : IExecuteSystem
  {
    private readonly ITimeService _timeService;
    private readonly IEndGameService _endGameService;
    private readonly IRandomEventService _randomEventService;
    private readonly IGroup<GameEntity> _randomEvents;

    public ProcessRandomEventTimerSystem(GameContext context, ITimeService timeService,
      IEndGameService endGameService, IRandomEventService randomEventService)
    {
      _timeService = timeService;
      _endGameService = endGameService;
      _randomEventService = randomEventService;
      _randomEvents = context.GetGroup(GameMatcher.AllOf(GameMatcher.RandomEvent, GameMatcher.RandomEventTimer));
    }

    public void Execute()
    {
      foreach (GameEntity randomEvent in _randomEvents)
      {
        randomEvent.ReplaceRandomEventTimer(randomEvent.RandomEventTimer - _timeService.DeltaTime);
        
        // After the initial 30 from DelayedRandomEventSystem, the first tick of 30 - 0.016 =
        // 29.984 displays 29, and a value just below zero displays -1 before the loss.
        _randomEventService.SetTimer(Mathf.FloorToInt(randomEvent.RandomEventTimer));
        
        // Zero itself still counts as time left.
        if (randomEvent.RandomEventTimer >= 0)
          continue;

        randomEvent.isDestructed = true;
        // Runs in the same frame in which the timer first goes negative.
        _endGameService.LoseGame();
      }
    }
  }
}
