using System.Linq;

namespace Code.Common.Entity.ToStrings
{
    /// <summary>
    /// Builds an entity's debug string, its name followed by its component list, for example
    /// "Hero Id:3 (Hero, Speed, WorldPosition)". The string is kept until the cache is invalidated.
    /// </summary>
    public class EntityPrinter
    {
        private readonly Entitas.Entity _entity;
        private string _cached;

        public EntityPrinter(Entitas.Entity entity)
        {
            _entity = entity;
        }

        public void InvalidateCache() =>
            _cached = null;

        public string BuildToString()
        {
            if (_cached != null)
                return _cached;

            var components = _entity.GetComponents();
            var names = string.Join(", ", components.Select(component => component.GetType().Name));
            _cached = $"{((INamedEntity)_entity).EntityName(components)} ({names})";
            return _cached;
        }
    }
}
