/*
 * A source of entity ids; IdentifierService gives 1, 2, 3 and so on, one per Next call.
 */
namespace Code.Shared.Infrastructure.Identifiers
{
    public interface IIdentifierService
    {
        int Next();
    }
}
