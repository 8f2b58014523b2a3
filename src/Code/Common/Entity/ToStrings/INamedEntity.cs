using Entitas;

namespace Code.Common.Entity.ToStrings
{
    /// <summary>
    /// An entity that labels itself for debug output.
    /// </summary>
    public interface INamedEntity
    {
        string EntityName(IComponent[] components);
        string BaseToString();
    }
}
