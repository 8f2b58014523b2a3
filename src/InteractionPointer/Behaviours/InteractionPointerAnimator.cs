/*
 * Shows a bobbing arrow while its entity is selected. Initialize hides the arrow and records its
 * rest position. Select shows the arrow and starts a local-Y tween from the serialized settings.
 * Deselect hides it and ends the tween.
 */
using PrimeTween;
using UnityEngine;

namespace Code.Gameplay.InteractionPointer.Behaviours {
  public class InteractionPointerAnimator : MonoBehaviour {
    [SerializeField] private GameObject _arrow;
    [SerializeField] private TweenSettings<float> _tweenSettings;

    private Tween _tween;
    private Vector3 _startPosition;

    public void Initialize() {
      _arrow.SetActive(false);
      _startPosition = _arrow.transform.position;
    }

    public void Select() {
      _arrow.SetActive(true);
      _tween = Tween.LocalPositionY(_arrow.transform,
        _tweenSettings.endValue,
        _tweenSettings.settings.duration,
        _tweenSettings.settings.ease,
        _tweenSettings.settings.cycles,
        _tweenSettings.settings.cycleMode);
    }

    public void Deselect() {
      _arrow.SetActive(false);
      // The saved position is written after the tween completes, so the arrow ends at its rest
      // spot rather than where the tween left it.
      _tween.Complete();
      _arrow.transform.position = _startPosition;
    }
  }
}
