/*
 * Game-context component holding the Unity Transform that the movement systems read or write.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace Code.Gameplay.Movement
{
  [Game]
  public class TransformComponent : IComponent
  {
    public Transform Value;
  }
}
