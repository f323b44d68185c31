namespace GALVONIA.Devices.OM7
{
    /// <summary>
    /// A firmware package on this computer: its version and where the file is.
    /// </summary>
    public interface IFWInfo
    {
        string Version { get; }

        string Path { get; }
    }
}
