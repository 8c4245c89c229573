/*
 * Extends strings with IsEmpty, which treats null like an empty string.
 */
namespace Velletra.Extensions.SystemExtensions
{
    public static class StringExtensions
    {
        public static bool IsEmpty(this string value) => string.IsNullOrEmpty(value);
    }
}
