/*
 * Drives the hero's Animator. Each parameter name is hashed once into a static id, and each setter
 * writes one bool or the two facing floats through those ids.
 */
using UnityEngine;

namespace Code.Gameplay.Hero.Behaviours {
  /// <summary>
  /// Feeds the hero Animator's IsMoving bool and its Horizontal/Vertical facing floats.
  /// </summary>
  public class HeroAnimator : MonoBehaviour {
    private static readonly int IsMoving = Animator.StringToHash("IsMoving");
    private static readonly int Horizontal = Animator.StringToHash("Horizontal");
    private static readonly int Vertical = Animator.StringToHash("Vertical");

    /// <summary>
    /// Assigned in the inspector; both setters need it set.
    /// </summary>
    [SerializeField] private Animator _animator;

    public void SetMoving(bool isMoving) =>
      _animator.SetBool(IsMoving, isMoving);

    public void SetDirection(Vector2 direction) {
      _animator.SetFloat(Horizontal, direction.x);
      _animator.SetFloat(Vertical, direction.y);
    }
  }
}
