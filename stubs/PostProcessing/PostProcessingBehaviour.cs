// Stands in for Unity's Post-processing Stack v1 (UnityEngine.PostProcessing): the camera
// component, enabled or not. Nothing is rendered.
namespace UnityEngine.PostProcessing
{
    public class PostProcessingBehaviour : MonoBehaviour
    {
    }
}
