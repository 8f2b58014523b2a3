using Code.Gameplay.Cameras.Services;
using Entitas;

namespace Code.Gameplay.Cameras.Systems
{
  /// <summary>
  /// Brings the main camera back when a minigame closes. It runs before MinigameFeature, which
  /// destructs the close request.
  /// </summary>
  public class EnableMainCameraOnMinigameCloseSystem : IExecuteSystem
  {
    private readonly ICameraProvider _cameraProvider;
    private readonly IGroup<GameEntity> _closeRequests;

    public EnableMainCameraOnMinigameCloseSystem(GameContext context, ICameraProvider cameraProvider)
    {
      _cameraProvider = cameraProvider;
      _closeRequests = context.GetGroup(GameMatcher.MinigameCloseRequest);
    }

    public void Execute()
    {
      if (_closeRequests.count > 0)
        _cameraProvider.EnableMainCamera();
    }
  }
}
