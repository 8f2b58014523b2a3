/*
 * Runs the two directional move systems before copying WorldPosition into transforms, so non-agent
 * transforms show each frame's new position.
 */
using Code.Gameplay.Movement.Systems;
using Code.Shared.Infrastructure.Systems;

namespace Code.Gameplay.Movement
{
  public sealed class MovementFeature : Feature
  {
    public MovementFeature(ISystemFactory systems)
    {
      Add(systems.Create<DirectionalDeltaMoveSystem>());
      Add(systems.Create<DirectionalNavMeshMoveSystem>());
      Add(systems.Create<UpdateTransformPositionSystem>());
    }
  }
}
