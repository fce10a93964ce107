/*
 * Enumerations for measurement units, pulse edge and input kinds, knock and lambda input sources,
 * ECU kinds and DSE modes.
 */
using Valralio.DataTypes;
using System.Windows.Forms;



namespace Valralio.SDM
{
    public enum unit_type
    {
        MILLIMETRES,
        INCHES,
        CENTIMETRES
    }

    public enum pulse_trigger_type
    {
        RISING, FALLING
    }
    public enum pulse_input_type
    {
        UNCONFIGURED,
        INDUCTIVE,
        DIGITAL_LOW_GLITCH,
        DIGITAL_HIGH_GLITCH
    }
    public enum knock_input_type
    {
        NONE,
        SENSOR_INPUT,
        FRONT_BANK_KNOCK_INPUT,
        REAR_BANK_KNOCK_INPUT
    }
    /// <summary>
    /// Values are assigned explicitly, 0 to 4, so they stay fixed even if members are reordered.
    /// </summary>
    public enum lambda_input_type
    {
        NONE=0,
        INTERNAL_CAN=1,
        EXTERNAL_CAN=2,
        EXTERNAL_RS232=3,
        STOIC_RATIO=4
    }


    public enum ecu_type
    {
        NONE,
        COMBINED_EFI_ECU,
        VALRALIO_ECU
    }
    /// <summary>
    /// Values 0 to 4 are given explicitly, like those of lambda_input_type.
    /// </summary>
    public enum dse_type
    {
        NORMAL_DSE=0,
        DSE_4X4=1,
        DSE_MISSING_TEETH=2,
        DSE_1X_TEETH_RATIO=3,
        DSE_COLLECTIVE_DISPLACEMENT=4
    }
}
