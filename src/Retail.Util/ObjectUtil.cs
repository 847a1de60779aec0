using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Retail.Util
{
    /// <summary>
    /// 객체 유틸리티
    /// </summary>
    public class ObjectUtil
    {
        #region - Singleton -

        /// <summary>
        /// The shared instance.
        /// </summary>
        public static ObjectUtil Instance { get; } = new ObjectUtil();

        private ObjectUtil()
        {
        }

        #endregion

        #region - Method -

        /// <summary>
        /// Makes a deep copy of a serializable object.
        /// </summary>
        public object CopyObject(object source)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, source);
                stream.Position = 0;
                return formatter.Deserialize(stream);
            }
        }

        #endregion
    }
}
