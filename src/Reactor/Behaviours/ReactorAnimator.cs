/*
 * Forwards a broken flag to the Animator's IsBroken bool, hashing the parameter name once for all
 * instances.
 */
using UnityEngine;

namespace Code.Gameplay.Reactor.Behaviours
{
  public class ReactorAnimator : MonoBehaviour
  {
    [SerializeField] private Animator _animator;
    private static readonly int IsBroken = Animator.StringToHash("IsBroken");
    
    public void SetBroken(bool broken) => _animator.SetBool(IsBroken, broken);
  }
}
