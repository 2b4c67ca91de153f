// Stands in for SLATE, the cinematic sequencer: a Cutscene plays for its length with the
// engine's frames (forward or in reverse), can be paused, resumed and stopped, and calls its
// finish callback when it ends. Its tracks and what they animate are not rebuilt; actors set by
// group name are kept.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Slate
{
    public class Cutscene : MonoBehaviour
    {
        public float length = 5f;

        readonly Dictionary<string, GameObject> mActors = new Dictionary<string, GameObject>();
        Action mOnFinish;
        bool mPlaying;
        bool mPaused;
        bool mReverse;

        public float currentTime { get; set; }

        public bool isActive
        {
            get { return mPlaying; }
        }

        public bool isPaused
        {
            get { return mPaused; }
        }

        /// <summary>Sets the actor of the group with this name; false when there is no such name.</summary>
        public bool SetGroupActorOfName(string groupName, GameObject newActor)
        {
            if (string.IsNullOrEmpty(groupName))
            {
                return false;
            }
            mActors[groupName] = newActor;
            return true;
        }

        public GameObject GetGroupActorOfName(string groupName)
        {
            GameObject actor;
            return mActors.TryGetValue(groupName, out actor) ? actor : null;
        }

        public void Play()
        {
            Play(null);
        }

        public void Play(Action callback)
        {
            mOnFinish = callback;
            mReverse = false;
            currentTime = 0f;
            mPlaying = true;
            mPaused = false;
        }

        public void PlayReverse()
        {
            mReverse = true;
            if (!mPlaying)
            {
                currentTime = length;
            }
            mPlaying = true;
            mPaused = false;
        }

        public void Pause()
        {
            if (mPlaying)
            {
                mPaused = true;
            }
        }

        public void Resume()
        {
            mPaused = false;
        }

        /// <summary>Ends the cutscene now; the finish callback is called.</summary>
        public void Stop()
        {
            if (!mPlaying)
            {
                return;
            }
            mPlaying = false;
            mPaused = false;
            Action finish = mOnFinish;
            mOnFinish = null;
            if (finish != null)
            {
                finish();
            }
        }

        void Update()
        {
            if (!mPlaying || mPaused)
            {
                return;
            }
            if (mReverse)
            {
                currentTime = Mathf.Max(0f, currentTime - Time.deltaTime);
                if (currentTime <= 0f) Stop();
            }
            else
            {
                currentTime = Mathf.Min(length, currentTime + Time.deltaTime);
                if (currentTime >= length) Stop();
            }
        }
    }
}
