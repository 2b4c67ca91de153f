/*
 * Each method takes the Lua state L and a value of one game enum, and hands both unchanged to
 * PushAny, so every enum here goes onto the Lua stack through that single routine. The methods
 * differ only in their parameter type and have distinct names rather than being overloads, so a
 * caller picks the enum by the method's name.
 */
using System;

namespace XLua
{
    /// <summary>
    /// The generated pushers for the game's enums: a value goes to Lua as its C# object, enum values
    /// as the one userdata per value that the wrappers' RegisterObject entries also hold.
    /// </summary>
    public partial class ObjectTranslator
    {
        /// <summary>
        /// The parameter type fixes the enum, so a value of another enum needs an explicit cast to
        /// reach this method.
        /// </summary>
        public void PushStaticDataType(IntPtr L, StaticDataType val)
        {
            PushAny(L, val);
        }

        public void PushSceneMode(IntPtr L, SceneMode val)
        {
            PushAny(L, val);
        }

        public void PushDayNightType(IntPtr L, DayNightType val)
        {
            PushAny(L, val);
        }

        public void PushViewEventType(IntPtr L, ViewEventType val)
        {
            PushAny(L, val);
        }

        public void PushBuffType(IntPtr L, BuffType val)
        {
            PushAny(L, val);
        }

        public void PushEquipType(IntPtr L, EquipType val)
        {
            PushAny(L, val);
        }

        public void PushAttachmentType(IntPtr L, AttachmentType val)
        {
            PushAny(L, val);
        }

        public void PushAnimatorTimeScaleType(IntPtr L, AnimatorTimeScaleType val)
        {
            PushAny(L, val);
        }

        public void PushActionBehaviour(IntPtr L, ActionBehaviour val)
        {
            PushAny(L, val);
        }

        public void PushCameraAction(IntPtr L, CameraAction val)
        {
            PushAny(L, val);
        }

        public void PushCameraMode(IntPtr L, CameraMode val)
        {
            PushAny(L, val);
        }

        public void PushCameraRotateMode(IntPtr L, CameraRotateMode val)
        {
            PushAny(L, val);
        }

        public void PushGUIPopEnum(IntPtr L, GUIPopEnum val)
        {
            PushAny(L, val);
        }

        public void PushGUILayerDepth(IntPtr L, GUILayerDepth val)
        {
            PushAny(L, val);
        }

        public void PushHUDAnimType(IntPtr L, HUDAnimType val)
        {
            PushAny(L, val);
        }

        public void PushLinkState(IntPtr L, LinkState val)
        {
            PushAny(L, val);
        }

        public void PushLinkType(IntPtr L, LinkType val)
        {
            PushAny(L, val);
        }

        public void PushListenerType(IntPtr L, ListenerType val)
        {
            PushAny(L, val);
        }

        public void PushLookAtSide(IntPtr L, LookAtSide val)
        {
            // As in every method here, val is not checked against the defined members of
            // LookAtSide, so a number cast to the enum is passed on as it is.
            PushAny(L, val);
        }
    }
}
