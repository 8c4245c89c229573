using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Velletra.RtcCommon.Data.Json
{
    /// <summary>Writes NaN and the infinities, which JSON numbers cannot hold, as the strings "NaN", "Infinity" and "-Infinity", and reads them back.</summary>
    public class SpecialDoubleConverter : JsonConverter<double>
    {
        public override double Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            return reader.TokenType == JsonTokenType.String ? double.Parse(reader.GetString(), NumberStyles.Float, CultureInfo.InvariantCulture) : reader.GetDouble();
        }

        public override void Write(Utf8JsonWriter writer, double value, JsonSerializerOptions options)
        {
            if (double.IsFinite(value))
                writer.WriteNumberValue(value);
            else
                writer.WriteStringValue(value.ToString(CultureInfo.InvariantCulture));
        }
    }
}
