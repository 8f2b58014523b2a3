/*
 * Builds the Entitas context for Game entities, sized and named from GameComponentsLookup,
 * creating GameEntity instances with SafeAERC reference counting.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class GameContext : Context<GameEntity>
{
    public GameContext() : base(
          GameComponentsLookup.TotalComponents,
          0,
          new ContextInfo(
            "Game",
            GameComponentsLookup.componentNames,
            GameComponentsLookup.componentTypes
          ),
          (entity) => new SafeAERC(entity),
          () => new GameEntity()
        ) {
    }
}
