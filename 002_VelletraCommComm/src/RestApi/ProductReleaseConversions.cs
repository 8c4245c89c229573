/*
 * Converts RestMetaCommunication response objects into the LiveTypes message types for server
 * metadata, products and releases. The product conversion reuses the release conversion for both
 * its current and minimum release.
 */
using System.Collections.Generic;
using System.Linq;
using Velletra.Comm.Comm.LiveTypes;

namespace Velletra.Comm.Comm.RestApi
{
    public static class ProductReleaseConversions
    {
        public static ServerMetadata ToNotifyServerMetadata(this RestMetaCommunication.ServerMetadata m)
        {
            var ret = new ServerMetadata
            {
                Region = m?.region ?? "",
                UserMessage = m?.userMessage ?? ""
            };

            foreach (var x in m?.defaultRoomTemplates ?? new string[0])
                ret.DefaultRoomTemplates.Add(x);

            return ret;
        }

        public static Product ToPb(this RestMetaCommunication.ProductInfo pi)
        {
            // Unlike the server metadata conversion, pi is dereferenced and must not be null; a
            // null current or minimum release stays null.
            var ret = new Product
            {
                Name = pi.name,
                ProductId = pi.productId,
                CurrentRelease = pi.currentRelease?.ToPb(),
                MinimumRelease = pi.minimumRelease?.ToPb()
            };

            // Null metadata is treated as empty, and each pair becomes one ProductMetadata entry.
            ret.Metadata.Add((pi.metadata ?? new Dictionary<string, string>()).Select(kvp=>new ProductMetadata { Key = kvp.Key, Val = kvp.Value }));

            return ret;
        }

        public static Release ToPb(this RestMetaCommunication.ReleaseInfo ri)
        {
            return new Release
            {
                UpdateMessage = ri.updateMessage ?? "",
                Version = ri.version,
                Url = ri.url
            };
        }
    }
}
