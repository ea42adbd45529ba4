/*
 * Declares small shared LitJson types: a Condition enum, delegates for exporting to a JsonWriter
 * and importing values, per-member reflection metadata, and an IJsonWrapper factory.
 */
using System;
using System.Reflection;

namespace LitJson
{
    internal enum Condition : int
    {
        InArray,
        InObject,
        NotAProperty,
        Property,
        Value
    }

    internal delegate void ExporterFunc(object obj, JsonWriter writer);
    public delegate void ExporterFunc<T>(T obj, JsonWriter writer);

    internal delegate object ImporterFunc(object input);
    public delegate TValue ImporterFunc<TJson, TValue>(TJson input);

    internal struct PropertyMetadata
    {
        public MemberInfo Info;
        /// <summary>
        /// IsField tells whether Info describes a field.
        /// </summary>
        public bool IsField;
        public Type Type;
    }

    public delegate IJsonWrapper WrapperFactory();
}
