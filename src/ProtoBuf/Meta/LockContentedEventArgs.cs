namespace ProtoBuf.Meta
{
    /// <summary>
    /// Event data associated with a lock-contention situation.
    /// You can provide a recovery policy using one of the "Recover..." methods;
    /// this is an explicit choice (rather than supplying a TimeSpan etc) since
    /// we don't know how this code is being executed and it would be
    /// unfortunate to lock up a GUI just because you've used ReaderWriterLock;
    /// the host application should decide what is appropriate.
    /// </summary>
    public delegate void LockContentedEventHandler(object sender, LockContentedEventArgs args);
}
