using System.Collections.Generic;
using Velletra.EngineConnector;

namespace Velletra.UI
{
    /// <summary>The dialogs open in one input context: the kind of each, by id.</summary>
    public class OpenDialogs : Dictionary<string, string> { }

    public static class DialogHelper
    {
        public static class Create
        {
            /// <summary>Tells the user the camera cannot move where they walk.</summary>
            public static void CharacterControllerStuck(IContextAccessor c, string id)
            {
                c.Get<OpenDialogs>()[id] = nameof(CharacterControllerStuck);
            }
        }

        public static class Close
        {
            public static void CloseById(IContextAccessor c, string id)
            {
                c.Get<OpenDialogs>().Remove(id);
            }
        }
    }
}
