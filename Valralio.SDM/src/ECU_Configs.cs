/*
 * Enumerations for the ECU input configuration, the display style and the GPS mode. Every member
 * takes its implicit value counted from 0, so NONE, NORMAL and OFF are each 0.
 */
namespace Valralio.SDM
{
    public enum ecu_config_type
    {
        NONE,
        V8_4_spoke_input,
        V8_4_no_spoke_input,
        V8_8_spoke_input,
        V8_8_no_spoke_input,
        V8_missing_tooth_input,
        V8_variable_reluctor_input,
        ADC_INPUT
    }

    public enum display_style_type
    {
        NORMAL,
        PRO
    }
    public enum gps_mode_type
    {
        OFF,
        GPS_DATA_DISPLAY,
        GPS_TIME_MASTER
    }
}
