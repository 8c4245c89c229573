using Velletra.Comm.Content;

namespace Velletra.Comm.Prop.LinkProp
{
    public class LinkPropertyMetadata : PropertyMetadata
    {
        public LinkEditingMetadata Edit { get; set; }
    }

    public class LinkEditingMetadata
    {
        /// <summary>What kind of content the link may point at.</summary>
        public TextureContentType ContentType { get; set; }
    }
}
