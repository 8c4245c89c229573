// Stand-in for the Unity engine (UnityEngine): a particle system's settings as plain state, read and
// written through its module structs as in Unity. Nothing is simulated or drawn.
namespace UnityEngine
{
    public enum ParticleSystemScalingMode { Hierarchy, Local, Shape }
    public enum ParticleSystemGradientMode { Color, Gradient, TwoColors, TwoGradients, RandomColor }
    public enum ParticleSystemCurveMode { Constant, Curve, TwoCurves, TwoConstants }
    public enum ParticleSystemShapeType { Sphere, Hemisphere, Cone, Box, Mesh }

    public class ParticleSystem : Component
    {
        private ParticleSystemScalingMode scalingMode = ParticleSystemScalingMode.Local;
        private MinMaxGradient startColor = new Color(1, 1, 1, 1);
        private bool startSize3D;
        // As in Unity, the 2D start size is the X size.
        private MinMaxCurve startSizeX = 1, startSizeY = 1, startSizeZ = 1;
        private float gravityModifierMultiplier;
        private int maxParticles = 1000;
        private MinMaxCurve rateOverTime = 10;
        private ParticleSystemShapeType shapeType = ParticleSystemShapeType.Cone;
        private Mesh mesh;
        private bool textureSheetEnabled, colorBySpeedEnabled, colorOverLifetimeEnabled;
        private int cycleCount = 1;

        public MainModule main => new MainModule(this);
        public EmissionModule emission => new EmissionModule(this);
        public ShapeModule shape => new ShapeModule(this);
        public TextureSheetAnimationModule textureSheetAnimation => new TextureSheetAnimationModule(this);
        public ColorBySpeedModule colorBySpeed => new ColorBySpeedModule(this);
        public ColorOverLifetimeModule colorOverLifetime => new ColorOverLifetimeModule(this);

        public struct MainModule
        {
            private readonly ParticleSystem s;
            internal MainModule(ParticleSystem system) { s = system; }
            public ParticleSystemScalingMode scalingMode { get => s.scalingMode; set => s.scalingMode = value; }
            public MinMaxGradient startColor { get => s.startColor; set => s.startColor = value; }
            public bool startSize3D { get => s.startSize3D; set => s.startSize3D = value; }
            public MinMaxCurve startSize { get => s.startSizeX; set => s.startSizeX = value; }
            public MinMaxCurve startSizeX { get => s.startSizeX; set => s.startSizeX = value; }
            public MinMaxCurve startSizeY { get => s.startSizeY; set => s.startSizeY = value; }
            public MinMaxCurve startSizeZ { get => s.startSizeZ; set => s.startSizeZ = value; }
            public float gravityModifierMultiplier { get => s.gravityModifierMultiplier; set => s.gravityModifierMultiplier = value; }
            public int maxParticles { get => s.maxParticles; set => s.maxParticles = value; }
        }

        public struct EmissionModule
        {
            private readonly ParticleSystem s;
            internal EmissionModule(ParticleSystem system) { s = system; }
            public MinMaxCurve rateOverTime { get => s.rateOverTime; set => s.rateOverTime = value; }
        }

        public struct ShapeModule
        {
            private readonly ParticleSystem s;
            internal ShapeModule(ParticleSystem system) { s = system; }
            public ParticleSystemShapeType shapeType { get => s.shapeType; set => s.shapeType = value; }
            public Mesh mesh { get => s.mesh; set => s.mesh = value; }
        }

        public struct TextureSheetAnimationModule
        {
            private readonly ParticleSystem s;
            internal TextureSheetAnimationModule(ParticleSystem system) { s = system; }
            public bool enabled { get => s.textureSheetEnabled; set => s.textureSheetEnabled = value; }
            public int cycleCount { get => s.cycleCount; set => s.cycleCount = value; }
        }

        public struct ColorBySpeedModule
        {
            private readonly ParticleSystem s;
            internal ColorBySpeedModule(ParticleSystem system) { s = system; }
            public bool enabled { get => s.colorBySpeedEnabled; set => s.colorBySpeedEnabled = value; }
        }

        public struct ColorOverLifetimeModule
        {
            private readonly ParticleSystem s;
            internal ColorOverLifetimeModule(ParticleSystem system) { s = system; }
            public bool enabled { get => s.colorOverLifetimeEnabled; set => s.colorOverLifetimeEnabled = value; }
        }

        /// <summary>One constant, or two to pick between. As in Unity, constant is the same value as constantMax.</summary>
        public struct MinMaxCurve
        {
            /// <summary>
            /// Only constants are held: the Curve and TwoCurves modes have no curve data in this
            /// stub, while Unity's MinMaxCurve also carries curves.
            /// </summary>
            public ParticleSystemCurveMode mode;
            public float constantMin, constantMax;
            public float constant { get => constantMax; set => constantMax = value; }

            public MinMaxCurve(float constant) { mode = ParticleSystemCurveMode.Constant; constantMin = 0; constantMax = constant; }
            public MinMaxCurve(float min, float max) { mode = ParticleSystemCurveMode.TwoConstants; constantMin = min; constantMax = max; }

            public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve(constant);
        }

        /// <summary>One colour, or two to pick between. As in Unity, color is the same value as colorMax.</summary>
        public struct MinMaxGradient
        {
            public ParticleSystemGradientMode mode;
            public Color colorMin, colorMax;
            public Color color { get => colorMax; set => colorMax = value; }

            public MinMaxGradient(Color color) { mode = ParticleSystemGradientMode.Color; colorMin = new Color(0, 0, 0, 1); colorMax = color; }
            public MinMaxGradient(Color min, Color max) { mode = ParticleSystemGradientMode.TwoColors; colorMin = min; colorMax = max; }

            public static implicit operator MinMaxGradient(Color color) => new MinMaxGradient(color);
        }
    }
}
