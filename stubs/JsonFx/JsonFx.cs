// Stand-in of the JsonFx members that SystemCenterClient uses (JsonFx is not served here): the
// parsing is handed on to Newtonsoft.Json.
using System;
using Newtonsoft.Json;

namespace JsonFx.Serialization
{
    public class DeserializationException : Exception
    {
        public DeserializationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}

namespace JsonFx.Json
{
    public class JsonReader
    {
        /// <summary>Reads the JSON text as a T; text that is not valid JSON for T raises DeserializationException.</summary>
        public T Read<T>(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
                throw new Serialization.DeserializationException("no JSON text", null);
            try
            {
                return JsonConvert.DeserializeObject<T>(input);
            }
            catch (JsonException ex)
            {
                throw new Serialization.DeserializationException(ex.Message, ex);
            }
        }
    }
}
