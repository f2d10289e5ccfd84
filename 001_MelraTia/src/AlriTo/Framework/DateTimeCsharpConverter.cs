/*
 * Converts DateTime and nullable DateTime values for Json.NET. ReadJson switches on the reader's
 * raw token value: it passes dates through and parses text against a fixed list of formats,
 * falling back to invariant-culture parsing. WriteJson writes the round-trip ISO form.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;

namespace AlriTo.Core.Data
{
    /// <summary>
    /// Reads the dates of stored operations: JSON dates, or text as the bank's .NET server writes
    /// it ("31/12/2024 23:59:59", "31-12-2024", ISO). Writes ISO 8601.
    /// </summary>
    public class DateTimeCsharpConverter : JsonConverter
    {
        /// <summary>
        /// TryParseExact tries these formats in order and takes the first that matches the whole
        /// text; "o" and "s" cover round-trip and sortable ISO text.
        /// </summary>
        static readonly string[] Formats = { "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy HH:mm", "dd/MM/yyyy", "dd-MM-yyyy HH:mm:ss", "dd-MM-yyyy", "o", "s" };

        public override bool CanConvert(Type objectType) => objectType == typeof(DateTime) || objectType == typeof(DateTime?);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            switch (reader.Value)
            {
                case null:
                    // A plain DateTime cannot hold null, so a missing value becomes
                    // DateTime.MinValue; a nullable target gets null.
                    return objectType == typeof(DateTime) ? DateTime.MinValue : (object)null;
                case DateTime date:
                    return date;
                case string text when string.IsNullOrWhiteSpace(text):
                    return objectType == typeof(DateTime) ? DateTime.MinValue : (object)null;
                case string text:
                    // Text that fits no format goes to DateTime.Parse, which throws a
                    // FormatException when it still cannot read it.
                    return DateTime.TryParseExact(text, Formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var exact)
                        ? exact
                        : DateTime.Parse(text, CultureInfo.InvariantCulture);
                default:
                    throw new JsonSerializationException("Not a date: " + reader.Value);
            }
        }

        /// <summary>
        /// The value is cast straight to DateTime; the "o" form keeps fractional seconds and the
        /// kind's offset marker.
        /// </summary>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) =>
            writer.WriteValue(((DateTime)value).ToString("o", CultureInfo.InvariantCulture));
    }
}
