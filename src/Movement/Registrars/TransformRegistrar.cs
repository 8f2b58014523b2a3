/*
 * Links this object's Transform to its game entity and unlinks it again; both steps skip a null
 * entity.
 */
using Code.Shared.Infrastructure.View.Registrars;

namespace Code.Gameplay.Movement.Registrars
{
  public class TransformRegistrar : EntityComponentRegistrar
  {
    public override void RegisterComponents() =>
      GameEntity?.AddTransform(transform);

    public override void UnregisterComponents() =>
      GameEntity?.RemoveTransform();
  }
}
