using Code.Shared.Common.Destruct.Systems;
using Code.Shared.Infrastructure.Systems;

namespace Code.Shared.Common.Destruct
{
    /// <summary>
    /// Cleanup of Destructed entities: their views are released and destroyed first, then the
    /// entities themselves.
    /// </summary>
    public sealed class ProcessDestructedFeature : Feature
    {
        public ProcessDestructedFeature(ISystemFactory systems)
        {
            Add(systems.Create<CleanupGameDestructedViewSystem>());
            Add(systems.Create<CleanupGameDestructedSystem>());
        }
    }
}
