using System;
using Velletra.Base.Settings;
using Velletra.Comm.Prop;

namespace Velletra.EngineConnector
{
    public static class RoleAndPermissionHelpers
    {
        /// <summary>Whether the user's role in the session allows the policy on the content.</summary>
        public static bool QuickEvaluateContentPolicy(string policy, PropertyId contentId) =>
            !Singletons.GlobalDataContainer().Get<SessionStateData>().DeniedContentPolicies.Contains(policy);

        /// <summary>The policy's verdict on a container's content, taken when asked, as a handle for display.</summary>
        public static ContentPolicyHandle EvaluateContentPolicy(string policy, PropertySetManager container) =>
            new ContentPolicyHandle(new Setting<bool>(QuickEvaluateContentPolicy(policy, container.AbsoluteId)));
    }

    public class ContentPolicyHandle : IDisposable
    {
        public ContentPolicyHandle(IReadonlySetting<bool> liveValue)
        {
            LiveValue = liveValue;
        }

        public IReadonlySetting<bool> LiveValue { get; }

        public void Dispose() { }
    }
}
