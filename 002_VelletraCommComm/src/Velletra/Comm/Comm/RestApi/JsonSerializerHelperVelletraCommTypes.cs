using System.Text.Json;

namespace Velletra.Comm.Comm.RestApi
{
    /// <summary>
    /// JSON for the REST types, through the generated AllTypesJsonSerializationContext. Bad JSON throws
    /// JsonException.
    /// </summary>
    public static class JsonSerializerHelperVelletraCommTypes
    {
        public static string Serialize<T>(T value) => JsonSerializer.Serialize(value, value?.GetType() ?? typeof(T), AllTypesJsonSerializationContext.Default);

        public static T Deserialize<T>(string json) => (T)JsonSerializer.Deserialize(json, typeof(T), AllTypesJsonSerializationContext.Default);
    }
}
