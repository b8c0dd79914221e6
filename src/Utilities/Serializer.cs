/*
 * Saves and loads values of T as tab-indented XML through the data contract serializer, with an
 * IFile supplying and receiving the bytes.
 */
#region Namespaces

#region SystemNameSpaces

using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

#endregion

#region Libraries

using Interfaces.IO;

#endregion

#endregion

namespace Utilities
{
    public class Serializer<T>
    {
        private readonly Type _type;

        public Serializer()
        {
            _type = typeof(T);
        }

        /// <summary>
        /// Serializes obj against T's data contract and returns false instead of throwing when
        /// serialization or the file write fails.
        /// </summary>
        public bool Write(IFile file, object obj)
        {
            try
            {
                var settings = new XmlWriterSettings {Indent = true, IndentChars = "\t"};

                var ms = new MemoryStream();

                // The writer must be disposed before ToArray so that its buffered XML is flushed
                // into the stream.
                using (var writer = XmlWriter.Create(ms, settings))
                {
                    var serializer = new DataContractSerializer(_type);
                    serializer.WriteObject(writer, obj);
                }            
                file.Write(ms.ToArray());
                return true;
            }
            catch (Exception e)
            {
              return false;
            }
        }

        /// <summary>
        /// Returns default(T) when reading or deserializing fails, so a null or zero result does
        /// not by itself show that the read failed.
        /// </summary>
        public T Read(IFile file)
        {
            var instance = default(T);
            try
            {
                var ms = new MemoryStream(file.GetBytes());
                return (T)new DataContractSerializer(_type).ReadObject(ms);
            }
            catch (Exception e)
            {
                return instance;
            }
        }
    }
}
