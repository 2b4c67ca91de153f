// Stands in for the camera image effects the game uses: the Naruto.ImageEffect stack (a fork of
// Post-processing v1: ImageEffectBehaviour, ImageEffectProfile and its models, UserLutModel with
// its day/night/rain lookup tables), Standard Assets' MotionBlur
// (UnityStandardAssets.ImageEffects) and the Min attribute of Selbezo.ImageEffect. They keep
// what is set; nothing is rendered. A profile is copied by Instantiate with its models.
using System;
using UnityEngine;

namespace Naruto.ImageEffect
{
    [Serializable]
    public abstract class ImageEffectModel
    {
        public bool enabled;
    }

    [Serializable]
    public class BloomProModel : ImageEffectModel
    {
    }

    [Serializable]
    public class UserLutModel : ImageEffectModel
    {
        [Serializable]
        public struct Settings
        {
            public Texture lutDay;
            public Texture lutNight;
            public Texture lutDayRain;
            public float contribution;
        }

        public Settings settings;
    }

    public class ImageEffectProfile : ScriptableObject
    {
        public BloomProModel bloomPro = new BloomProModel();
        public UserLutModel userLut = new UserLutModel();
    }

    /// <summary>The lookup-table blend of a camera: how far day has turned to rain (0..1).</summary>
    public class UserLutComponent
    {
        public float dayBlendToDayRain;
        public bool useDayNight = true;
    }

    public class ImageEffectBehaviour : MonoBehaviour
    {
        public ImageEffectProfile profile;

        readonly UserLutComponent mUserLut = new UserLutComponent();

        public UserLutComponent UserLut
        {
            get { return mUserLut; }
        }

        /// <summary>Whether the lookup tables follow the world's day, night and rain.</summary>
        public void SetUseDayNight(bool use)
        {
            mUserLut.useDayNight = use;
        }
    }
}

namespace UnityStandardAssets.ImageEffects
{
    public class MotionBlur : MonoBehaviour
    {
        public float blurAmount = 0.8f;
        public bool extraBlur;
    }
}

namespace Selbezo.ImageEffect
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class MinAttribute : PropertyAttribute
    {
        public readonly float min;

        public MinAttribute(float min)
        {
            this.min = min;
        }
    }
}
