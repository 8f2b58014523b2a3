using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace Code.Gameplay.Bots {
  /// <summary>
  /// Point a bot walks to: the interact position of the object it was sent to.
  /// </summary>
  [Game]
  public class TargetPosition : IComponent {
    public Vector2 Value;
  }
}
