/*
 * Transfer display settings that keep all base behaviour under their own name.
 */
namespace BelneTo.DEM.Payment.Usecases.Transfers {
    public  class CrossBorderTransferDisplaySettings : TransferDisplaySettings, ITransferDisplaySettings
    {
        /// <summary>
        /// Supplies the fixed name "cross-border-transfer".
        /// </summary>
        public CrossBorderTransferDisplaySettings() : this("cross-border-transfer")
        {
        }

        public CrossBorderTransferDisplaySettings(string name):base(name)
        {

        }
    }
}
