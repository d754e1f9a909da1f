/*
 * Describes one wired device model: fixed identifiers, a display name and the basic effect names
 * it supports, exposed through the device and effect interfaces.
 */
using System.Collections.Generic;
using Common.Internal;


namespace Configurator.AvaT2_83
{
    public class AvaT2_83DeviceInstance : IDeviceInstance, ISupportedBasicEffectInstance
    {
        public AvaT2_83DeviceInstance()
        {
            // The list is built once per instance, and the package registers a single instance, so
            // every consumer shares and sees the same list.
            SupportedBasicEffects = new List<string>
            {
                "static",
                "breathing",
                "spectrum",
                "reactive",
                "audiometer"
            };
        }

        public uint Edition_ID
        {
            get { return 131; }
        }

        public uint Product_ID
        {
            get { return 0x78; }
        }

        /// <summary>
        /// No SKU is given for this model; callers get an empty string rather than null.
        /// </summary>
        public string SKU_ID
        {
            get { return string.Empty; }
        }

        public uint Vendor_ID
        {
            get { return Constants.IXTELIN_VID; }
        }

        public uint Base_Product_ID
        {
            get { return 0; }
        }

        public string Name
        {
            get { return "Ixtelin Lancehead Mercury"; }
        }

        public uint Type
        {
            get { return 1; }
        }

        public bool IsWireless
        {
            get { return false; }
        }

        public List<string> SupportedBasicEffects { get; }
    }
}
