using System;
using System.Collections;
using Core.Utils;
using UnityEngine;

namespace UI
{
    /// <summary>
    /// Plays states on its Animator and reports when a state has run its length.
    /// </summary>
    public class UIAnimator : BaseBehaviour
    {
        [SerializeField]
        private Animator m_animator;

        public void PlayAnimation(string state, Action onComplete)
        {
            m_animator.Play(state);
            StartCoroutine(WaitForEnd(onComplete));
        }

        IEnumerator WaitForEnd(Action onComplete)
        {
            // The new state is entered on the next frame.
            yield return null;
            yield return new WaitForSeconds(m_animator.GetCurrentAnimatorStateInfo(0).length);
            if (onComplete != null)
            {
                onComplete();
            }
        }
    }
}
