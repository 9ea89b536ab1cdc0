using System;

namespace ProtoBuf.Meta
{
    /// <summary>
    /// Event data for a request to map a Type to a name; this allows
    /// callers with, for example, multiple schemas mapping to the
    /// same .NET type (but different contexts) to request a specific
    /// name in a given context. This will not be used unless
    /// an event handler is provided, and even then only invoked once
    /// per type per model
    /// </summary>
    public delegate void TypeFormatEventHandler(object sender, TypeFormatEventArgs args);
}
