// Small working replacement for RSG's promises: not the library.
using System;
using System.Collections.Generic;

namespace RSG
{
    public interface IPromise
    {
        IPromise Then(Action onResolved);
    }

    public class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(Exception exception) =>
            Exception = exception;

        public Exception Exception { get; }
    }

    /// <summary>
    /// A promise with no value. Then runs its callback once the promise resolves (at once if it
    /// already has); a rejection, or an exception thrown by a callback, rejects every promise down
    /// the chain. A rejection that reaches a promise with nothing chained on it raises UnhandledException,
    /// once: chaining on a promise whose rejection was already raised does not raise it again.
    /// </summary>
    public class Promise : IPromise
    {
        private enum State { Pending, Resolved, Rejected }

        private readonly List<Action> _handlers = new();
        private State _state;
        private Exception _error;
        private bool _reported;

        public static event EventHandler<ExceptionEventArgs> UnhandledException;

        public static IPromise Resolved()
        {
            var promise = new Promise();
            promise.Resolve();
            return promise;
        }

        public void Resolve() =>
            Settle(State.Resolved, null, false);

        public void Reject(Exception exception) =>
            Settle(State.Rejected, exception, false);

        public IPromise Then(Action onResolved)
        {
            var next = new Promise();
            Subscribe(() =>
            {
                try
                {
                    onResolved();
                }
                catch (Exception exception)
                {
                    next.Reject(exception);
                    return;
                }
                next.Resolve();
            }, next);
            return next;
        }

        private void Settle(State state, Exception error, bool reported)
        {
            if (_state != State.Pending)
                throw new InvalidOperationException("The promise is already " + _state + ".");
            _state = state;
            _error = error;
            _reported = reported || (state == State.Rejected && _handlers.Count == 0);
            if (_reported && !reported)
                UnhandledException?.Invoke(this, new ExceptionEventArgs(error));
            foreach (Action handler in _handlers)
                handler();
            _handlers.Clear();
        }

        /// <summary>Runs onResolved once this promise resolves, or passes its rejection on to next.</summary>
        private void Subscribe(Action onResolved, Promise next)
        {
            if (_state == State.Pending)
                _handlers.Add(() => Subscribe(onResolved, next));
            else if (_state == State.Resolved)
                onResolved();
            else
                next.Settle(State.Rejected, _error, _reported);
        }
    }
}
