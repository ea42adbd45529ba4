/*
 * Base for configs loaded from protobuf data, exposing type and name.
 */
using System;
using ProtoBuf;

public abstract class BaseConfig
{
    public abstract Type type { get; }
    public abstract string name { get; }
    public abstract void Load(IExtensible data);
}
