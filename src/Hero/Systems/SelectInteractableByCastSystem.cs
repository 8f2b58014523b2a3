using System.Collections.Generic;
using Code.Shared.Common.Physics;
using Entitas;
using UnityEngine;

namespace Code.Gameplay.Hero.Systems {
  /// <summary>
  /// Selects the nearest interactable within reach of the hero and deselects every other one.
  /// Flags change only when they differ, so the arrow system sees real adds and removes.
  /// </summary>
  public class SelectInteractableByCastSystem : IExecuteSystem {
    private const float CastRadius = 1.5f;

    private readonly GameEntity[] _hits = new GameEntity[16];
    private readonly List<GameEntity> _buffer = new(4);
    private readonly IPhysicsService _physicsService;
    private readonly IGroup<GameEntity> _heroes;
    private readonly IGroup<GameEntity> _selected;

    public SelectInteractableByCastSystem(GameContext context, IPhysicsService physicsService) {
      _physicsService = physicsService;
      _heroes = context.GetGroup(GameMatcher.AllOf(GameMatcher.Hero, GameMatcher.WorldPosition));
      _selected = context.GetGroup(GameMatcher.Selected);
    }

    public void Execute() {
      foreach (var hero in _heroes) {
        GameEntity nearest = NearestInteractable(hero.WorldPosition);

        // Buffered, because clearing Selected removes the entity from this group.
        foreach (var selected in _selected.GetEntities(_buffer)) {
          if (selected != nearest) {
            selected.isSelected = false;
          }
        }

        if (nearest != null && !nearest.isSelected) {
          nearest.isSelected = true;
        }
      }
    }

    private GameEntity NearestInteractable(Vector2 position) {
      int hitCount = _physicsService.CircleCast(position, CastRadius, _hits);
      GameEntity nearest = null;
      float nearestDistance = float.MaxValue;

      for (int i = 0; i < hitCount; i++) {
        GameEntity hit = _hits[i];
        if (!hit.isInteractable) {
          continue;
        }

        float distance = (hit.WorldPosition - position).sqrMagnitude;
        if (distance < nearestDistance) {
          nearest = hit;
          nearestDistance = distance;
        }
      }

      return nearest;
    }
  }
}
