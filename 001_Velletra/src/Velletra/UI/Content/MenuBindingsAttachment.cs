using System.Collections.Generic;
using UnityEngine;
using Velletra.Base.Settings;

namespace Velletra.UI.Content
{
    /// <summary>
    /// The values a menu's view shows, by name: flags, flags the view may change, texts and lists of
    /// elements, each of which the view tells when it has built that element's GameObject.
    /// </summary>
    public class MenuBindingsAttachment : MonoBehaviour
    {
        public readonly Dictionary<string, IReadonlySetting<bool>> bools = new Dictionary<string, IReadonlySetting<bool>>();
        public readonly Dictionary<string, ISetting<bool>> changeableBools = new Dictionary<string, ISetting<bool>>();
        public readonly Dictionary<string, IReadonlySetting<string>> strings = new Dictionary<string, IReadonlySetting<string>>();
        public readonly Dictionary<string, IReadonlyNotifyList<IVelletraElement>> elementLists = new Dictionary<string, IReadonlyNotifyList<IVelletraElement>>();
    }

    public interface IVelletraElement
    {
        void ElementBuilt(GameObject element);
    }
}
