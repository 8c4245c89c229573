using System;

namespace Velletra.Base.ProcessSys
{
    /// <summary>
    /// What a running process reports to: its messages sink, which may be absent.
    /// </summary>
    public interface IProcessFeedback
    {
        IProcessMessages Messages { get; }
    }

    public interface IProcessMessages
    {
        void Error(string message, Exception exception);
    }
}
