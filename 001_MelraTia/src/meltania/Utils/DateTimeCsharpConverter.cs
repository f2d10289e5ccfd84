using System;
using System.Globalization;
using Newtonsoft.Json;

namespace meltania.Utils
{
    /// <summary>
    /// Reads the dates of a stored operation body: the forms Json.NET knows (ISO 8601, "/Date(ms)/")
    /// and the text of a C# DateTime as the bank writes it (Portuguese culture, else invariant).
    /// Writes ISO 8601.
    /// </summary>
    public class DateTimeCsharpConverter : JsonConverter
    {
        static readonly CultureInfo Portuguese = new CultureInfo("pt-PT");

        public override bool CanConvert(Type objectType) => objectType == typeof(DateTime) || objectType == typeof(DateTime?);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Date)
                return (DateTime)reader.Value;
            var text = reader.Value as string;
            if (string.IsNullOrWhiteSpace(text))
                return objectType == typeof(DateTime) ? (object)default(DateTime) : null;
            return DateTime.TryParse(text, Portuguese, DateTimeStyles.None, out var date) ? date : DateTime.Parse(text, CultureInfo.InvariantCulture);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) => writer.WriteValue(((DateTime)value).ToString("o", CultureInfo.InvariantCulture));
    }
}
