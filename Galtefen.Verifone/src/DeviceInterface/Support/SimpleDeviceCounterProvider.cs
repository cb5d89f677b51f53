/*
 * Gives out one shared counter for every device and ignores the config. It returns the current
 * value and then increments, so starting from 0 gives 0, 1, 2.
 */
namespace Galtefen.Verifone.DeviceInterface.Support
{
    public class SimpleDeviceCounterProvider : IDeviceCounterProvider
    {
        public int Sequence { get; set; }

        public int GetNextCounterValue(IDeviceConfig deviceConfig)
        {
            return Sequence++;
        }
    }
}
