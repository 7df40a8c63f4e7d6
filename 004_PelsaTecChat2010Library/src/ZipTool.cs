/*
 * Turns an object into gzip-compressed BinaryFormatter bytes and back; DecompressionObject
 * reverses CompressionObject.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;

namespace PelsaTec.Chat2010.Library
{
    /// <summary>
    /// 对象序列化并压缩
    /// </summary>
    public class ZipTool
    {
        public static byte[] CompressionObject(object o)
        {
            MemoryStream ms = new MemoryStream();
            using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress))
                new BinaryFormatter().Serialize(zip, o);
            // ToArray runs after the using block because disposing the GZipStream writes the last
            // compressed block and footer; MemoryStream.ToArray still works on a closed stream.
            return ms.ToArray();
        }

        /// <summary>
        /// 解压并还原对象；数据后面补的 0 不读
        /// </summary>
        public static object DecompressionObject(byte[] data)
        {
            using (GZipStream zip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
                return new BinaryFormatter().Deserialize(zip);
        }
    }
}
