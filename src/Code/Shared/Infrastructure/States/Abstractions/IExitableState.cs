using RSG;

namespace Code.Shared.Infrastructure.States.Abstractions
{
    /// <summary>
    /// A state the machine can leave. The next state is entered once the returned promise resolves.
    /// </summary>
    public interface IExitableState
    {
        IPromise BeginExit();
    }
}
