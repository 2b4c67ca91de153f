// Stands in for the Unity engine's particle system. No particle is simulated or drawn; the
// modules write through to the system they came from (as in the engine), which keeps the values.
namespace UnityEngine
{
    /// <summary>
    /// Keeps every particle setting as a plain field of ParticleSystem, and the module structs read
    /// and write those fields through the system they were made from. Play, pause and time are
    /// tracked as flags and a number, with no particles simulated.
    /// </summary>
    public enum ParticleSystemCurveMode { Constant, Curve, TwoCurves, TwoConstants }

    public class ParticleSystem : Component
    {
        public struct MinMaxCurve
        {
            public ParticleSystemCurveMode mode;
            public float constant;
            public float constantMin;
            public float constantMax;
            public float curveMultiplier;
            public AnimationCurve curve;

            public MinMaxCurve(float constant)
            {
                mode = ParticleSystemCurveMode.Constant;
                this.constant = constant;
                constantMin = constantMax = constant;
                curveMultiplier = 1f;
                curve = null;
            }

            public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve(constant); }
        }

        public struct MinMaxGradient
        {
            public Color color;
            public Color colorMin;
            public Color colorMax;
            public Gradient gradient;

            public MinMaxGradient(Color color) { this.color = colorMin = colorMax = color; gradient = null; }
            public static implicit operator MinMaxGradient(Color color) { return new MinMaxGradient(color); }
        }

        public struct MainModule
        {
            readonly ParticleSystem ps;
            internal MainModule(ParticleSystem ps) { this.ps = ps; }
            public float duration { get { return ps.duration; } set { ps.duration = value; } }
            public bool loop { get { return ps.loop; } set { ps.loop = value; } }
            public MinMaxCurve startSize { get { return ps.startSize; } set { ps.startSize = value; } }
            public MinMaxCurve startSpeed { get { return ps.startSpeed; } set { ps.startSpeed = value; } }
            public MinMaxCurve startLifetime { get { return ps.startLifetime; } set { ps.startLifetime = value; } }
            public MinMaxCurve gravityModifier { get { return ps.gravityModifier; } set { ps.gravityModifier = value; } }
            public float gravityModifierMultiplier
            {
                get { return ps.gravityModifier.constant; }
                set { MinMaxCurve c = ps.gravityModifier; c.constant = value; c.curveMultiplier = value; ps.gravityModifier = c; }
            }
            public MinMaxGradient startColor { get { return ps.startColor; } set { ps.startColor = value; } }
            public int maxParticles { get { return ps.maxParticles; } set { ps.maxParticles = value; } }
            public float simulationSpeed { get { return ps.simulationSpeed; } set { ps.simulationSpeed = value; } }
            public bool playOnAwake { get { return ps.playOnAwake; } set { ps.playOnAwake = value; } }
        }

        public struct EmissionModule
        {
            readonly ParticleSystem ps;
            internal EmissionModule(ParticleSystem ps) { this.ps = ps; }
            public bool enabled { get { return ps.emissionEnabled; } set { ps.emissionEnabled = value; } }
            public MinMaxCurve rateOverTime { get { return ps.rateOverTime; } set { ps.rateOverTime = value; } }
        }

        public struct ShapeModule
        {
            readonly ParticleSystem ps;
            internal ShapeModule(ParticleSystem ps) { this.ps = ps; }
            public Vector3 scale { get { return ps.shapeScale; } set { ps.shapeScale = value; } }
            public float radius { get { return ps.shapeRadius; } set { ps.shapeRadius = value; } }
        }

        public struct ForceOverLifetimeModule
        {
            readonly ParticleSystem ps;
            internal ForceOverLifetimeModule(ParticleSystem ps) { this.ps = ps; }
            public bool enabled { get { return ps.forceEnabled; } set { ps.forceEnabled = value; } }
            public float xMultiplier { get { return ps.force.x; } set { ps.force.x = value; } }
            public float yMultiplier { get { return ps.force.y; } set { ps.force.y = value; } }
            public float zMultiplier { get { return ps.force.z; } set { ps.force.z = value; } }
        }

        float duration = 5f;
        bool loop = true;
        MinMaxCurve startSize = 1f, startSpeed = 5f, startLifetime = 5f, gravityModifier = 0f;
        MinMaxGradient startColor = Color.white;
        int maxParticles = 1000;
        float simulationSpeed = 1f;
        bool playOnAwake = true;
        bool emissionEnabled = true;
        MinMaxCurve rateOverTime = 10f;
        Vector3 shapeScale = Vector3.one;
        float shapeRadius = 1f;
        bool forceEnabled;
        Vector3 force;

        bool playing, paused;
        float elapsed;

        public MainModule main { get { return new MainModule(this); } }
        public EmissionModule emission { get { return new EmissionModule(this); } }
        public ShapeModule shape { get { return new ShapeModule(this); } }
        public ForceOverLifetimeModule forceOverLifetime { get { return new ForceOverLifetimeModule(this); } }

        public bool isPlaying { get { return playing && !paused; } }
        public bool isPaused { get { return paused; } }
        public bool isStopped { get { return !playing; } }
        public float time { get { return elapsed; } set { elapsed = value; } }

        ParticleSystem[] Targets(bool withChildren)
        {
            return withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this };
        }

        public void Play() { Play(true); }
        public void Play(bool withChildren) { foreach (ParticleSystem p in Targets(withChildren)) { p.playing = true; p.paused = false; } }
        public void Pause() { Pause(true); }
        public void Pause(bool withChildren) { foreach (ParticleSystem p in Targets(withChildren)) if (p.playing) p.paused = true; }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { foreach (ParticleSystem p in Targets(withChildren)) { p.playing = false; p.paused = false; } }
        public void Clear() { Clear(true); }
        /// <summary>
        /// Does nothing, since no particles are kept. Unity removes all live particles here.
        /// </summary>
        public void Clear(bool withChildren) { }
        public void Simulate(float t) { Simulate(t, true, true); }
        public void Simulate(float t, bool withChildren, bool restart)
        {
            foreach (ParticleSystem p in Targets(withChildren))
            {
                p.elapsed = restart ? t : p.elapsed + t;
                p.playing = true;
                p.paused = true;
            }
        }
        /// <summary>
        /// Both overloads return only the playing flag and ignore withChildren. Unity reports
        /// whether the system, and by default its children, still emits or has live particles.
        /// </summary>
        public bool IsAlive() { return playing; }
        public bool IsAlive(bool withChildren) { return playing; }
    }

    public class ParticleSystemRenderer : Renderer
    {
        public float lengthScale = 2f;
    }
}
