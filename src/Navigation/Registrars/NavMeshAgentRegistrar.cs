/*
 * Attaches a serialized NavMeshAgent to the game entity and sets it up at Start to move the object
 * without turning or re-orienting it, at the entity's speed.
 */
using Code.Shared.Infrastructure.View.Registrars;
using UnityEngine;
using UnityEngine.AI;

namespace Code.Gameplay.Navigation.Registrars
{
  public class NavMeshAgentRegistrar : EntityComponentRegistrar
  {
    [SerializeField] private NavMeshAgent _navMeshAgent;

    private void Start()
    {
      _navMeshAgent.updateRotation = false;
      _navMeshAgent.updateUpAxis = false;
      // Start needs a non-null GameEntity that already has a Speed component.
      _navMeshAgent.speed = GameEntity.Speed;
    }

    public override void RegisterComponents()
    {
     GameEntity?.AddNavMeshAgent(_navMeshAgent);
    }

    public override void UnregisterComponents()
    {
     GameEntity?.RemoveNavMeshAgent();
    }
  }
}
