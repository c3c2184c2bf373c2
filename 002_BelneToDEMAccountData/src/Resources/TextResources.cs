namespace BelneTo.DEM.AccountData.Resources
{
    /// <summary>
    /// Translation keys of the account data texts.
    /// </summary>
    public static class TextResources
    {
        public const string AccountData_Card_Switches = "accountdata_card_switches";
        public const string AccountData_Card_Switch_Sent = "accountdata_card_switch_sent";
    }
}
