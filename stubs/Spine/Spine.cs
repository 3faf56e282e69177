// Stand-in for the Spine runtime (not Spine's code): plain skeleton, animation state and
// SkeletonAnimation keeping the animation name, loop, time scale and queued animations.
// A non-looping animation lasts one second; then the next queued one plays.
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    public class Skeleton
    {
        internal Skeleton()
        {
        }

        public void SetToSetupPose()
        {
        }
    }

    public class TrackEntry
    {
        internal string name;
        internal bool loop;

        internal TrackEntry()
        {
        }
    }

    public class AnimationState
    {
        internal readonly Queue<TrackEntry> queue = new Queue<TrackEntry>();

        internal AnimationState()
        {
        }

        public void ClearTracks()
        {
            queue.Clear();
        }

        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
            var entry = new TrackEntry { name = animationName, loop = loop };
            queue.Enqueue(entry);
            return entry;
        }
    }
}

namespace Spine.Unity
{
    public class SkeletonDataAsset : ScriptableObject
    {
    }

    public class SkeletonRenderer : MonoBehaviour
    {
        public SkeletonDataAsset skeletonDataAsset;
        public Skeleton skeleton = new Skeleton();

        public virtual void Reset()
        {
        }

        internal override void OnCloned()
        {
            skeleton = new Skeleton();
        }
    }

    public class SkeletonAnimation : SkeletonRenderer
    {
        public bool loop;
        public float timeScale = 1f;
        public AnimationState state = new AnimationState();

        string animationName;
        float time;

        public string AnimationName
        {
            get { return animationName; }
            set
            {
                // Setting the playing animation again changes nothing; Reset restarts it. Another
                // animation replaces what was queued on the track.
                if (animationName == value) return;
                animationName = value;
                time = 0f;
                state.queue.Clear();
            }
        }

        // Restarts the current animation.
        public override void Reset()
        {
            time = 0f;
        }

        internal override void OnCloned()
        {
            base.OnCloned();
            state = new AnimationState();
        }

        void Update()
        {
            time += Engine.Step * timeScale;
            if (!loop && time >= 1f && state.queue.Count > 0)
            {
                TrackEntry next = state.queue.Dequeue();
                animationName = next.name;
                time = 0f;
                loop = next.loop;
            }
        }
    }
}
