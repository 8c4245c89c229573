using System;

namespace Velletra.Comm.Prop
{
    /// <summary>
    /// A path of names separated by '/', naming a property or a container. A path that starts
    /// with ".." is relative to the container that looks it up.
    /// </summary>
    public class PropertyId : IEquatable<PropertyId>
    {
        public const char Separator = '/';
        public static readonly PropertyId Empty = new PropertyId("");

        public string Path { get; }

        public PropertyId(string path)
        {
            Path = path ?? "";
        }

        public string[] Segments => Path.Split(Separator, StringSplitOptions.RemoveEmptyEntries);

        /// <summary>Makes a name usable as one path segment: separators and white space become '_'.</summary>
        public static string SanitizePropertyPathName(string name)
        {
            var chars = name.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
                if (chars[i] == Separator || chars[i] == '\\' || char.IsWhiteSpace(chars[i]))
                    chars[i] = '_';
            return new string(chars);
        }

        public PropertyId Push(string name) => new PropertyId(Path.Length == 0 ? name : Path + Separator + name);

        public bool Equals(PropertyId other) => other is not null && other.Path == Path;
        public override bool Equals(object obj) => Equals(obj as PropertyId);
        public override int GetHashCode() => Path.GetHashCode();
        public override string ToString() => Path;
    }
}
