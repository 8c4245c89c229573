namespace Velletra.RtcCommon
{
    /// <summary>The method set a processor's generated code targets.</summary>
    public enum MethodTarget
    {
        Functions,
        __T_CACHE,
        __T_PACKING
    }

    public class ProcessorMetadata
    {
        public readonly MethodTarget Target;

        public ProcessorMetadata(MethodTarget target)
        {
            Target = target;
        }
    }
}
