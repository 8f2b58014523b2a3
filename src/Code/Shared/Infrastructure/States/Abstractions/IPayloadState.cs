/*
 * An exitable state that is entered with a payload of type TPayload.
 */
namespace Code.Shared.Infrastructure.States.Abstractions
{
    public interface IPayloadState<in TPayload> : IExitableState
    {
        void Enter(TPayload payload);
    }
}
