/*
 * Plays a named animation on the sibling Animator. When autoDispose is set, it destroys its
 * GameObject once that state on layer 0 has run past one full cycle. Awake must run before Play,
 * because Play uses the cached Animator.
 */
using UnityEngine;

namespace component
{
    public class AniAutoDispose : MonoBehaviour
    {
        private Animator animator;
        private AnimatorStateInfo stateinfo;

        public string aniname;
        public bool autoDispose = false;
        // Use this for initialization
        void Awake()
        {
            this.animator = this.GetComponent<Animator>();
        }

        public void Play(string aniname)
        {
            this.aniname = aniname;
            animator.Play(aniname, 0, 0f);
        }

        // Update is called once per frame
        void Update()
        {
            if (!autoDispose)
            {
                return;
            }
            this.stateinfo = animator.GetCurrentAnimatorStateInfo(0);
            // A normalizedTime above 1.0 means the state has finished more than one pass, and the
            // name check stops a different state from triggering the destroy.
            if (stateinfo.normalizedTime > 1.0f && stateinfo.IsName(aniname))
            {
                Destroy(gameObject);
            }
        }
    }
}
