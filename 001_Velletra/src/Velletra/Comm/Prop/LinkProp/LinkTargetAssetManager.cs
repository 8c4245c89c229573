using System;

namespace Velletra.Comm.Prop.LinkProp
{
    /// <summary>
    /// Follows a link to the container it points at and hands over that container's asset of type T
    /// as soon as the container has one. An empty or dangling link hands over null, unless
    /// ignoreEmptyLinks. Disposing stops a hand-over that is still pending.
    /// </summary>
    public class LinkTargetAssetManager<T> : IDisposable where T : class
    {
        private readonly Action<T> onLoaded;
        private readonly Action<float> onProgress;
        private PropertySetManager target;

        public LinkTargetAssetManager(PropertyId link, PropertySetManager container, bool ignoreEmptyLinks, Action<T> onLoaded, Action<float> onProgress)
        {
            this.onLoaded = onLoaded;
            this.onProgress = onProgress;
            target = link == null || link.Equals(PropertyId.Empty) ? null : container.SearchForContainer(link);
            if (target == null)
            {
                if (!ignoreEmptyLinks)
                    onLoaded(null);
                return;
            }
            target.ContextAdded += TryLoad;
            TryLoad();
        }

        private void TryLoad()
        {
            var asset = target?.GetContext<T>();
            if (asset == null)
                return;
            Dispose();
            onProgress(1);
            onLoaded(asset);
        }

        public void Dispose()
        {
            if (target != null)
                target.ContextAdded -= TryLoad;
            target = null;
        }
    }
}
