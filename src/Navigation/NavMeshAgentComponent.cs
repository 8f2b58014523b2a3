/*
 * Game-context component holding the Unity NavMeshAgent used by the NavMesh move system.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine.AI;

namespace Code.Gameplay.Navigation
{
  [Game]
  public class NavMeshAgentComponent : IComponent
  {
    public NavMeshAgent Value;
  }
}
