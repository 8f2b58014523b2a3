using RSG;

namespace Code.Shared.Infrastructure.States.Abstractions
{
    /// <summary>
    /// A state entered with a payload that has nothing to finish when it is left: it exits at once.
    /// </summary>
    public abstract class SimplePayloadState<TPayload> : IPayloadState<TPayload>
    {
        public abstract void Enter(TPayload payload);

        public IPromise BeginExit() =>
            Promise.Resolved();
    }
}
