/*
 * Turns protobuf messages into byte arrays and back through a MemoryStream. The generic methods
 * use the type T, and the non-generic ones use the message's runtime type or a Type given at run
 * time. ByteArrayToProtoBuf copies a slice out of an IByteArray before decoding it.
 */
using System;
using System.IO;
using ProtoBuf;
using GameBox.Service.ByteStorage;

namespace GameBox.Service.GiantLightServer {
    public static class ByteConverter {
        public static byte[] ProtoBufToBytes(IExtensible data) {
            using(MemoryStream stream = new MemoryStream()) {
                Serializer.NonGeneric.Serialize(stream, data);
                // ToArray returns only the bytes written, not the stream's spare capacity.
                return stream.ToArray();
            }
        }

        public static byte[] ProtoBufToBytes<T>(T data) {
            using(MemoryStream stream = new MemoryStream()) {
                Serializer.Serialize(stream, data);
                return stream.ToArray();
            }
        }

        public static T BytesToProtoBuf<T>(byte[] bytes, int offset, int length) {
            // The stream sees only length bytes from offset, so Deserialize cannot read past the
            // slice.
            using(MemoryStream stream = new MemoryStream(bytes, offset, length)) {
                return Serializer.Deserialize<T>(stream);
            }
        }

        public static IExtensible BytesToProtoBuf(Type type, byte[] bytes) {
            using(MemoryStream stream = new MemoryStream(bytes)) {
                return (IExtensible)Serializer.NonGeneric.Deserialize(type, stream);
            }
        }

        /// <summary>Reads length bytes at position; the array's Position is left as it was.</summary>
        public static T ByteArrayToProtoBuf<T>(IByteArray bytes, int position, int length) {
            int current = bytes.Position;
            bytes.Position = position;
            byte[] content = bytes.ReadBytes(length);
            bytes.Position = current;
            // content holds just the copied slice, so decoding starts at 0 with the same length.
            return BytesToProtoBuf<T>(content, 0, length);
        }
    }
}
