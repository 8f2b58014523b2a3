/*
 * Contract for a random event's active flag and integer timer, each with a setter and a change
 * event.
 */
using System;

namespace Code.Gameplay.RandomEvents.Services
{
  public interface IRandomEventService
  {
    event Action<bool> ActivatedChanged;
    event Action<int> TimerChanged;

    void Initialize();

    void SetActivated(bool isActivated);

    void SetTimer(int timer);

    bool IsActive();
  }
}
