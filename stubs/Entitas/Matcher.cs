// Small working replacement for Entitas' Matcher: not the library.
using System.Linq;

namespace Entitas
{
    public interface IMatcher<TEntity> where TEntity : Entity
    {
        /// <summary>Every component index the matcher looks at.</summary>
        int[] indices { get; }
        bool Matches(TEntity entity);
    }

    public interface INoneOfMatcher<TEntity> : IMatcher<TEntity> where TEntity : Entity { }

    public interface IAnyOfMatcher<TEntity> : INoneOfMatcher<TEntity> where TEntity : Entity
    {
        INoneOfMatcher<TEntity> NoneOf(params IMatcher<TEntity>[] matchers);
    }

    public interface IAllOfMatcher<TEntity> : IAnyOfMatcher<TEntity> where TEntity : Entity { }

    /// <summary>
    /// Immutable set of all-of, any-of and none-of indices. Matchers with the same sets are equal,
    /// so a context hands them the same group.
    /// </summary>
    public class Matcher<TEntity> : IAllOfMatcher<TEntity> where TEntity : Entity
    {
        private static readonly int[] None = new int[0];

        private readonly int[] _allOf;
        private readonly int[] _anyOf;
        private readonly int[] _noneOf;

        /// <summary>Set by the generated matchers; not read here.</summary>
        public string[] componentNames { get; set; }

        public int[] indices { get; }

        private Matcher(int[] allOf, int[] anyOf, int[] noneOf)
        {
            _allOf = allOf;
            _anyOf = anyOf;
            _noneOf = noneOf;
            indices = Merge(allOf, anyOf, noneOf);
        }

        public static IAllOfMatcher<TEntity> AllOf(params int[] indices) => new Matcher<TEntity>(Merge(indices), None, None);

        /// <summary>
        /// Merges the indices of matchers of any size; Entitas' AllOf and AnyOf over matchers throw
        /// unless each matcher has exactly one index.
        /// </summary>
        public static IAllOfMatcher<TEntity> AllOf(params IMatcher<TEntity>[] matchers) => AllOf(Merge(matchers));

        public static IAnyOfMatcher<TEntity> AnyOf(params int[] indices) => new Matcher<TEntity>(None, Merge(indices), None);

        public static IAnyOfMatcher<TEntity> AnyOf(params IMatcher<TEntity>[] matchers) => AnyOf(Merge(matchers));

        /// <summary>
        /// Returns a new matcher and leaves this one unchanged, whereas Entitas' NoneOf sets the
        /// indices on this matcher and returns it; there is no overload taking component indices.
        /// </summary>
        public INoneOfMatcher<TEntity> NoneOf(params IMatcher<TEntity>[] matchers) => new Matcher<TEntity>(_allOf, _anyOf, Merge(matchers));

        public bool Matches(TEntity entity) =>
            _allOf.All(entity.HasComponent)
            && (_anyOf.Length == 0 || _anyOf.Any(entity.HasComponent))
            && !_noneOf.Any(entity.HasComponent);

        public override bool Equals(object obj) =>
            obj is Matcher<TEntity> other
            && _allOf.SequenceEqual(other._allOf)
            && _anyOf.SequenceEqual(other._anyOf)
            && _noneOf.SequenceEqual(other._noneOf);

        public override int GetHashCode()
        {
            var hash = 17;
            foreach (var index in _allOf) hash = hash * 31 + index;
            foreach (var index in _anyOf) hash = hash * 37 + index;
            foreach (var index in _noneOf) hash = hash * 41 + index;
            return hash;
        }

        private static int[] Merge(params int[][] sets) => sets.SelectMany(s => s).Distinct().OrderBy(i => i).ToArray();

        private static int[] Merge(IMatcher<TEntity>[] matchers) => Merge(matchers.Select(m => m.indices).ToArray());
    }
}
