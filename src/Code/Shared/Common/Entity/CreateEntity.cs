namespace Code.Shared.Common.Entity
{
    public static class CreateEntity
    {
        /// <summary>
        /// A new entity with no components in the shared Game context.
        /// </summary>
        public static GameEntity GameEmpty() =>
            Contexts.sharedInstance.game.CreateEntity();
    }
}
