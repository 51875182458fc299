namespace Discord.Runtime.Data {
    /// <summary>
    /// Where a service stands: not yet done, or finished.
    /// </summary>
    public enum ServiceState {
        Off,
        Complete
    }
}
