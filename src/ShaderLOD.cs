public partial class QualityCulling
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public class ShaderLOD
    {
        /// <summary>
        /// Starts at 2, so trees are not reported as culled until Culling_CelShadingTree sets the
        /// level to 0.
        /// </summary>
        static int celShadingTree_qualityLevel = 2;

        public static bool IsCelShadingTreeCulled()
        {
            return celShadingTree_qualityLevel == 0;
        }

        /// <summary>
        /// Caps the maximum LOD of the four role and NPC cel-shading shader variants.
        /// </summary>
        public static void Culling_RoleNpcShader(int maxLOD)
        {
            Culling("CelShading/CelShading", maxLOD);
            Culling("CelShading/CelShading_Cutout", maxLOD);
            Culling("CelShading/CelShading_NoInnerOutline", maxLOD);
            Culling("CelShading/CelShading_NoInnerOutline_Cutout", maxLOD);
        }

        /// <summary>
        /// Applies the same LOD cap to the building, reflective building and MTE terrain shaders,
        /// each along with its hidden Simplified and PC variants.
        /// </summary>
        public static void Culling_CelShadingBuilding(int maxLOD)
        {
            Culling("CelShading/CelShading_Building", maxLOD);
            Culling("Hidden/CelShading/CelShading_Building_Simplified", maxLOD);
            Culling("Hidden/CelShading/CelShading_Building_Simplified_PC", maxLOD);

            Culling("CelShading/CelShading_Building_Reflection", maxLOD);
            Culling("Hidden/CelShading/CelShading_Building_Reflection_Simplified", maxLOD);
            Culling("Hidden/CelShading/CelShading_Building_Reflection_Simplified_PC", maxLOD);

            Culling("MTE/4 Textures/Diffuse Reflection", maxLOD);
            Culling("Hidden/MTE/4 Textures/Diffuse Reflection Simplified", maxLOD);
            Culling("Hidden/MTE/4 Textures/Diffuse Reflection Simplified PC", maxLOD);

            Culling("MTE/4 Textures/Diffuse", maxLOD);
            Culling("Hidden/MTE/4 Textures/Diffuse Simplified", maxLOD);
            Culling("Hidden/MTE/4 Textures/Diffuse Simplified PC", maxLOD);
        }
        /// <summary>
        /// Records the quality level for IsCelShadingTreeCulled before capping the tree shaders, so
        /// the flag updates even if no tree shader is loaded.
        /// </summary>
        public static void Culling_CelShadingTree(int qualityLevel , int maxLOD)
        {
            celShadingTree_qualityLevel = qualityLevel;
            Culling("CelShading/CelShading_Tree", maxLOD);
            Culling("Hidden/CelShading/CelShading_Tree_Simplified", maxLOD);
            Culling("Hidden/CelShading/CelShading_Tree_Simplified_PC", maxLOD);
        } 

        /// <summary>
        /// Shader.Find looks shaders up by name, and names that are not found are skipped silently,
        /// so a misspelled name leaves that shader's LOD unchanged.
        /// </summary>
        static void Culling(string shaderName, int maxLOD)
        {
            UnityEngine.Shader shader = UnityEngine.Shader.Find(shaderName);

            if (shader != null)
            { 
                // Subshaders whose LOD is above maxLOD are no longer used by this shader.
                shader.maximumLOD = maxLOD;
            }
        }
    }
}
