using Code.Shared.Infrastructure.Systems;
using Code.Shared.Infrastructure.View.Systems;

namespace Code.Shared.Infrastructure.View
{
    /// <summary>
    /// Gives entities that name a view, by path or prefab, an instantiated and bound view.
    /// </summary>
    public sealed class BindViewFeature : Feature
    {
        public BindViewFeature(ISystemFactory systems)
        {
            Add(systems.Create<BindEntityViewSystem>());
        }
    }
}
