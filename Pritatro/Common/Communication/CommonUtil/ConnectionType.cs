namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// How the device service reaches a radio.
    /// </summary>
    public enum ConnectionType
    {
        /// <summary>USB virtual COM port of a plug-and-play radio, addressed by its radio ID.</summary>
        GEM2COMPort = 0,
        /// <summary>Serial port opened directly; UniqueAddress is the port name.</summary>
        UARTdirect,
        /// <summary>Test radio with no device behind it; UniqueAddress is "IP.PORT".</summary>
        DummyRPRadio,
    }
}
