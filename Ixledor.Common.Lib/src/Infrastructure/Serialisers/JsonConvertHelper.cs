using System;
using System.IO;
using System.Text;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Exceptions;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Ixledor.Common.Lib.Infrastructure.Serialisers
{
    /// <summary>
    /// JSON serialisation through Newtonsoft.Json, to strings, streams and files; files and strings
    /// can be packed (compressed and/or encrypted) through an IBinaryDataHelper.
    /// </summary>
    public static class JsonConvertHelper
    {
        public static string Serialise(this object value, bool prettyPrint = true, bool removeNullProperties = false, bool removeDefaultValues = false, IContractResolver contractResolver = null)
        {
            var settings = new JsonSerializerSettings
            {
                Formatting = prettyPrint ? Formatting.Indented : Formatting.None,
                NullValueHandling = removeNullProperties ? NullValueHandling.Ignore : NullValueHandling.Include,
                DefaultValueHandling = removeDefaultValues ? DefaultValueHandling.Ignore : DefaultValueHandling.Include,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            };
            if (contractResolver != null)
            {
                settings.ContractResolver = contractResolver;
            }

            return JsonConvert.SerializeObject(value, settings);
        }

        /// <summary>
        /// With wrapException, a JSON reader error is thrown as an IxledorException with the code
        /// JsonReaderException (1500) and the original error inside.
        /// </summary>
        public static T Deserialise<T>(this string json, bool wrapException = false)
        {
            return Deserialise<T>(new StringReader(json), wrapException);
        }

        public static T Deserialise<T>(Stream stream, bool wrapException = false)
        {
            return Deserialise<T>(new StreamReader(stream, Encoding.UTF8, true, 1024, true), wrapException);
        }

        private static T Deserialise<T>(TextReader reader, bool wrapException)
        {
            try
            {
                using (reader)
                using (var jsonReader = new JsonTextReader(reader))
                {
                    return JsonSerializer.CreateDefault().Deserialize<T>(jsonReader);
                }
            }
            catch (JsonException ex) when (wrapException)
            {
                throw new IxledorException($"Error converting the JSON to '{typeof(T)}'. {ex.Message}", ex, Guid.NewGuid(), IxledorExceptionCode.JsonReaderException);
            }
        }

        public static void SerialiseAndSaveToFile(object value, string filePath, IBinaryDataHelper binaryDataHelper = null, bool useCompression = false, bool useEncryption = false, bool prettyPrint = true)
        {
            var bytes = Encoding.UTF8.GetBytes(Serialise(value, prettyPrint));
            if (binaryDataHelper != null)
            {
                bytes = binaryDataHelper.Pack(bytes, useCompression, useEncryption);
            }

            System.IO.File.WriteAllBytes(filePath, bytes);
        }

        /// <summary>
        /// Reads a file written by SerialiseAndSaveToFile; packed content is unpacked first.
        /// </summary>
        public static T DeserialiseFromFile<T>(string filePath, IBinaryDataHelper binaryDataHelper = null)
        {
            var bytes = System.IO.File.ReadAllBytes(filePath);
            if (binaryDataHelper != null)
            {
                bytes = binaryDataHelper.UnPack(bytes);
            }

            return Deserialise<T>(Encoding.UTF8.GetString(bytes));
        }

        public static string SerialiseAndEncrypt(IBinaryDataHelper binaryDataHelper, object value)
        {
            return binaryDataHelper.PackBase64String(Serialise(value, false), false, true);
        }

        public static T DencryptAndDeserialise<T>(IBinaryDataHelper binaryDataHelper, string packedBase64Json)
        {
            return Deserialise<T>(binaryDataHelper.UnPackBase64String(packedBase64Json));
        }
    }
}
