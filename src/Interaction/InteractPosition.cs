/*
 * World position that an interaction with this entity is anchored to.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace Code.Gameplay.Interaction {
  [Game]
  public class InteractPosition : IComponent {
    public Vector2 Value;
  }
}
