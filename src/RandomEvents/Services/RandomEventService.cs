/*
 * Stores the active flag and the last whole-second timer, and raises events so that listeners such
 * as the HUD can follow both.
 */
using System;

namespace Code.Gameplay.RandomEvents.Services
{
  public class RandomEventService : IRandomEventService
  {
    private bool _isEventActive;
    private int _timer;

    public event Action<bool> ActivatedChanged;
    public event Action<int> TimerChanged;

    public void Initialize() =>
      _isEventActive = false;

    public void SetActivated(bool isActivated)
    {
      _isEventActive = isActivated;
      ActivatedChanged?.Invoke(isActivated);
    }
    
    /// <summary>
    /// Equal values raise nothing; _timer starts at 0 and Initialize does not reset it, so a first
    /// SetTimer(0) raises no event.
    /// </summary>
    public void SetTimer(int timer)
    {
      if (_timer == timer)
        return;
      
      _timer = timer;
      TimerChanged?.Invoke(timer);
    }

    public bool IsActive() => 
      _isEventActive;
  }
}
