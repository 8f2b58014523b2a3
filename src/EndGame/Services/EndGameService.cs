using UnityEngine;

namespace Code.Gameplay.EndGame.Services
{
  /// <summary>
  /// Shows the scene's win or lose curtain; Initialize must pass them first.
  /// </summary>
  public class EndGameService : IEndGameService
  {
    private GameObject _winCurtain;
    private GameObject _loseCurtain;

    public void Initialize(GameObject winCurtain, GameObject loseCurtain)
    {
      _winCurtain = winCurtain;
      _loseCurtain = loseCurtain;
    }

    public void WinGame() =>
      _winCurtain.SetActive(true);

    public void LoseGame() =>
      _loseCurtain.SetActive(true);
  }
}
