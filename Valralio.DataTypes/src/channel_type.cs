namespace Valralio.DataTypes
{
    /// <summary>
    /// Data_Item type codes of the channel sources, as in Data_Item's type names.
    /// </summary>
    public enum channel_type
    {
        paxCanBus1 = 3,
        paxCanBus2 = 4
    }
}
