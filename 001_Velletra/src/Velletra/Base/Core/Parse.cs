using System;

namespace Velletra.Base.Core
{
    public static class Parse
    {
        /// <summary>The enum member named (case-insensitively) or numbered by the text; null when it names none.</summary>
        public static TEnum? ParseEnum<TEnum>(string text) where TEnum : struct, Enum
        {
            return Enum.TryParse(text, true, out TEnum value) && Enum.IsDefined(value) ? value : null;
        }
    }
}
