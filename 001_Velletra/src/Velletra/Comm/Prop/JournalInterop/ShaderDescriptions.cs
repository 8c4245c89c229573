using System.Collections.Generic;

namespace Velletra.Comm.Prop.JournalInterop
{
    /// <summary>
    /// The shader catalogue: descriptions registered under, and found by, the shader's full name.
    /// Registering a name again replaces its description.
    /// </summary>
    public class ShaderDescriptions
    {
        public static ShaderDescriptions Instance { get; } = new ShaderDescriptions();

        private readonly Dictionary<string, IShaderDescription> descriptions = new Dictionary<string, IShaderDescription>();

        public void AddShaderDescription(string key, IShaderDescription description)
        {
            descriptions[key] = description;
        }

        /// <summary>The description registered under the shader's full name, or null.</summary>
        public IShaderDescription GetShaderDescription(string shaderName)
        {
            return descriptions.TryGetValue(shaderName, out var description) ? description : null;
        }
    }
}
