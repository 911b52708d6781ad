// Stand-in for PostSharp.Serialization: how an aspect's state is written at build time and read
// back at run time (PSerializable, a custom Serializer). Nothing here writes or reads aspects,
// since nothing is woven.
using System;

namespace PostSharp.Serialization
{
    public sealed class PSerializableAttribute : Attribute
    {
    }

    public sealed class SerializerAttribute : Attribute
    {
        public SerializerAttribute(Type serializerType)
        {
        }
    }

    /// <summary>
    /// Marks the constructor a serializer uses to create an object before its fields are read.
    /// </summary>
    public sealed class PortableFormatterConstructorContext
    {
        private PortableFormatterConstructorContext()
        {
        }
    }

    public interface IArgumentsWriter
    {
        void SetValue(string name, object value, string scope);
    }

    public interface IArgumentsReader
    {
        T GetValue<T>(string name, string scope);
    }

    public abstract class ReferenceTypeSerializer
    {
        public abstract object CreateInstance(Type type, IArgumentsReader constructorArguments);

        public abstract void SerializeObject(object obj, IArgumentsWriter constructorArguments, IArgumentsWriter initializationArguments);

        public abstract void DeserializeFields(object obj, IArgumentsReader initializationArguments);
    }
}
