namespace Code.Shared.Infrastructure.Identifiers
{
    /// <summary>
    /// Hands out increasing ids starting at 1; none is given twice.
    /// </summary>
    public class IdentifierService : IIdentifierService
    {
        private int _lastId;

        public int Next() =>
            ++_lastId;
    }
}
