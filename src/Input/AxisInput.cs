/*
 * Two-axis movement value written onto the input entity while input is present.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace Code.Gameplay.Input {
  [Game]
  public class AxisInput : IComponent {
    public Vector2 Value;
  }
}
