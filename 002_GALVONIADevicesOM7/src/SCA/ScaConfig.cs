namespace GALVONIA.Devices.OM7.SCA
{
    /// <summary>
    /// The settings of a handheld, reached through its service connection.
    /// </summary>
    internal class ScaConfig : IConfig
    {
        ScaConnection _sca;
        internal ScaConfig(ScaConnection sca)
        {
            _sca = sca;
        }
    }
}
