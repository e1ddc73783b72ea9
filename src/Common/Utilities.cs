using System;

namespace PELDEBEX.ServerCluster.Common
{
    public static class Utilities
    {
        /// <summary>
        /// Reads a stored enum name back; a null, empty or unknown name gives default(T).
        /// </summary>
        public static T ParseEnum<T>(string value) where T : struct
        {
            T result;
            return Enum.TryParse(value, out result) ? result : default(T);
        }
    }
}
