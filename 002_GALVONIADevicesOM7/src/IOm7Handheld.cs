namespace GALVONIA.Devices.OM7
{
    /// <summary>
    /// An OM7 handheld, as callers of the library see it.
    /// </summary>
    public interface IOm7Handheld
    {
        IDeviceInfo DeviceInfo { get; }

        IFileIO FileIO { get; }

        IConfig Config { get; }

        IOm7Screen Screen { get; }

        bool CheckOnline();

        void Reboot();

        void FactoryReset();

        void Invalidate();

        bool LogEnabled { get; set; }

        int? ApiLevel { get; }

        object TAG { get; set; }
    }
}
