namespace ImageGrabberII
{
    /// <summary>
    /// What a Graph is doing: not built yet (or torn down), stopped, paused or playing.
    /// </summary>
    internal enum GraphState
    {
        UNBUILT,
        STOPPED,
        PAUSED,
        RUNNING
    }
}
