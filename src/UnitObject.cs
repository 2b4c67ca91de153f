/*
 * Applies throttled, distance-based detail settings to one unit's model materials and skinning.
 * Update does work at most every half second. While no materials have been collected, each pass
 * gathers every skinned and mesh renderer under the model and records which materials already have
 * the Vertex pass off. Once materials exist, later passes compare the unit's distance to the main
 * camera and switch the outline pass and skin bone quality. Destroy restores each material's own
 * outline setting and empties the lists, so collection can happen again.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class QualityCulling
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public class UnitObject
    {
        /// <summary>
        /// renderers and mtrls grow only in CollectData. neverOutline stays index-aligned with
        /// mtrls.
        /// </summary>
        List<Renderer> renderers = new List<Renderer>();
        List<Material> mtrls = new List<Material>();
        // 存储材质本身是否禁用描边
        List<bool> neverOutline = new List<bool>();
        public const string outline_lightMode = "Vertex";

        /// <summary>
        /// Real time of the last pass. Starting at 0 lets the first call run as soon as more than
        /// half a second has passed since startup.
        /// </summary>
        float timePoint = 0;
        Transform mainCamTransform;

        public void Update(IUnitObject unitObject)
        {
            if (unitObject == null 
                || unitObject.ModelObject == null 
                || unitObject.Transform == null)
            {
                return;
            }

            float nowTime = UnityEngine.Time.realtimeSinceStartup;
            if(nowTime - timePoint > 0.5f)
            {
                timePoint = nowTime; 
                // Collection repeats on every pass until at least one material is found, so a
                // model without materials is rescanned every half second.
                if(mtrls.Count == 0)
                {
                    if (UnitObjectManager.Instance != null && UnitObjectManager.Instance.mRoleObject != null)
                    {
                        var skinnedMeshRenderers = unitObject.ModelObject.GetComponentsInChildren<SkinnedMeshRenderer>();
                        if(skinnedMeshRenderers != null)
                        {
                            foreach(var smr in skinnedMeshRenderers)
                            {
                                CollectData(smr);
                            }
                        }

                        var meshRenderers = unitObject.ModelObject.GetComponentsInChildren<MeshRenderer>();

                        if(meshRenderers != null)
                        {
                            foreach(var mr in meshRenderers)
                            {
                                CollectData(mr);
                            }
                        }
                    }
                }
                else
                {
                    // Camera.main is looked up only until a transform is cached.
                    if(mainCamTransform == null && Camera.main != null)
                    {
                        mainCamTransform = Camera.main.transform;
                    }
                    if(mainCamTransform != null)
                    {
                        bool isHero =  UnitObjectManager.Instance != null && unitObject == UnitObjectManager.Instance.mRoleObject;
                        float sqrDistance = Vector3.SqrMagnitude(unitObject.Transform.position - mainCamTransform.position);
                        // The distance is compared squared to avoid a square root. 100 means
                        // within 10 units, for both the hero and other units.
                        bool enableOutline = sqrDistance < ( isHero ? 100 : 100  );
                        bool enableSkinQualityHigh = sqrDistance < (isHero ? 100 : 100);
                        int count = mtrls.Count;

                        for (int i = 0; i < count; ++i)
                        {
                            Material mtrl = mtrls[i];
                            // Materials whose outline pass was already off when collected are left
                            // untouched.
                            if(mtrl != null && !neverOutline[i])
                            {
                                // 根据情况禁用outline pass
                                mtrl.SetShaderPassEnabled(outline_lightMode, enableOutline);
                            }
                        }

                        foreach(var renderer in renderers)
                        {
                            // Outside the range, skinned meshes drop to one bone per vertex.
                            // Inside it, Auto defers to the quality settings.
                            if(renderer != null && renderer is SkinnedMeshRenderer)
                            {
                                (renderer as SkinnedMeshRenderer).quality = enableSkinQualityHigh ? SkinQuality.Auto : SkinQuality.Bone1;
                            }
                        }
                    }
                } 
            }
        }

        void CollectData(Renderer renderer)
        {
            if(renderer != null)
            {
                renderers.Add(renderer);
                // renderer.materials returns this renderer's own material instances, so pass
                // changes made here do not reach the shared assets.
                Material[] _mtrls = renderer.materials;
                if (_mtrls != null)
                {
                    foreach (var mtrl in _mtrls)
                    {
                        if (mtrl != null)
                        {
                            mtrls.Add(mtrl);
                            // Records each material's state before any change, and Destroy uses it
                            // to restore that state.
                            neverOutline.Add(!mtrl.GetShaderPassEnabled(outline_lightMode));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clearing the lists lets a later Update collect the model afresh.
        /// </summary>
        public void Destroy()
        {
            // 只需要回归材质本身的outlinepass即可
            int count = mtrls.Count;
            for (int i = 0; i < count; ++i)
            {
                Material mtrl = mtrls[i];
                if (mtrl != null)
                {
                    mtrl.SetShaderPassEnabled(outline_lightMode, !neverOutline[i]);
                }
            }
            mtrls.Clear();
            renderers.Clear();
            neverOutline.Clear();
        }
    }
}
