using System;
using Newtonsoft.Json.Linq;

namespace RENVALOR
{
    public static partial class Utils
    {
        /// <summary>
        /// Turns a JSON value, or a value JsonToHash has already made a string, into the given
        /// type. A JSON null gives null.
        /// </summary>
        public static object JPropertyToObj(object value, Type type)
        {
            JToken token = value as JToken;
            if (value == null || (token != null && token.Type == JTokenType.Null))
                return null;
            if (token == null)
                return Convert.ChangeType(value, type);
            return token.ToObject(type);
        }
    }
}
