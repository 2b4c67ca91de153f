using RootMotion.FinalIK;

namespace IKScript
{
    /// <summary>
    /// Aims an archer's bow: the AimController that ArrowAIMIKComponent and the model viewers
    /// drive through target and ik.solver.bones[i].weight.
    /// </summary>
    public class ArrowAimController : AimController
    {
    }
}
