/*
 * Makes a deep copy of an object graph by serializing it with BinaryFormatter into a memory stream
 * and reading it back.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace QuaraDor.Business
        {
            //NEED TO MARK CLASS AS SERIALIZABLE FOR THIS TO WORK
            public sealed class DeepClone
            {
                /// <summary>
                /// The private constructor prevents instances, so only the static method is used.
                /// </summary>
                DeepClone() { }

                public static object DeepCloneObject(object source)
                {
                    MemoryStream memStream = null;
                    BinaryFormatter binaryFormatter = new BinaryFormatter();
                    try
                    {
                        memStream = new MemoryStream();


                        binaryFormatter.Serialize(memStream, source);
                        // The stream is rewound so deserialization reads from the start.
                        memStream.Position = 0;
                        return (binaryFormatter.Deserialize(memStream));
                    }
                    finally
                    {
                        // The stream is disposed even when serialization throws.
                        if (memStream != null) memStream.Dispose();
                    }
                }
            }
}
