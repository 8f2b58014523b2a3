/*
 * Game-context component storing a 2D direction that the movement systems scale by speed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace Code.Gameplay.Movement
{
  [Game]
  public class Direction : IComponent
  {
    public Vector2 Value;
  }
}
