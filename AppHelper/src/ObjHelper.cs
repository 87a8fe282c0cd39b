using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace AppHelper
{
    /// <summary>
    /// Turns [Serializable] objects into bytes and back (SystemSet.dat, project and preset files).
    /// </summary>
    public static class ObjHelper
    {
        /// <summary>
        /// The bytes record type and field identities, so renaming or retyping a [Serializable]
        /// class or its fields can make existing files unreadable.
        /// </summary>
        public static byte[] SerializeObject(object obj)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream ms = new MemoryStream())
            {
                formatter.Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        public static object DeserializeObject(byte[] bytes)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                // Throws when the bytes are not a stream the formatter wrote; callers must catch.
                return formatter.Deserialize(ms);
            }
        }
    }
}
