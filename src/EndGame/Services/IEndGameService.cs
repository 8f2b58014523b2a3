/*
 * Shows the win or lose curtain; Initialize must supply both curtains before either call.
 */
using UnityEngine;

namespace Code.Gameplay.EndGame.Services
{
  public interface IEndGameService
  {
    void Initialize(GameObject winCurtain, GameObject loseCurtain);

    void WinGame();

    void LoseGame();
  }
}
