using System;
using Valralio.DataTypes;
using Valralio.SDM;

namespace IxriTro
{
    /// <summary>
    /// The CSV types of LogFile.Save_CSV: 1 writes the ECU Manager file, 2 the labelled file.
    /// </summary>
    enum Option_o
    {
        mps = 1,
        mph = 2
    }

    /// <summary>
    /// Names and scales the logged channels: slot i of a LogPage's ecu array is log buffer slot i
    /// of the loaded configuration. Built by Load_From_Config each time a configuration is read
    /// from the unit or opened from a file.
    /// </summary>
    class Config_File
    {
        public bool loaded = false;
        public string[] ecu_labels = new string[128];
        public ushort[,] datasets = new ushort[20, 6];
        public byte set_units_speed = (byte)Units.Velocity.kph;
        public int option_syvecs = 0;
        byte[] internal_units = new byte[128];
        byte[] display_units = new byte[128];

        public Config_File()
        {
            for (int i = 0; i < 128; i++)
            {
                ecu_labels[i] = "";
            }
        }

        public void Load_From_Config(Valralio_Config config)
        {
            for (int i = 0; i < 128; i++)
            {
                ecu_labels[i] = "";
                internal_units[i] = 0;
                display_units[i] = 0;
            }
            set_units_speed = (byte)Units.Velocity.kph;

            foreach (Data_Item item in config.LogBuffer)
            {
                int idx = item.reference_idx;
                if (idx < 128)
                {
                    ecu_labels[idx] = item.label;
                    internal_units[idx] = item.internal_units;
                    display_units[idx] = item.display_units;
                }
                // Speed units (16, 17) offer "0 kph,0.0 kph,0.0 m/s,0 mph,0.0 mph".
                int units = item.internal_units >= 100 ? item.internal_units - 100 : item.internal_units;
                if ((units == 16 || units == 17) && item.display_units >= 3)
                {
                    set_units_speed = (byte)Units.Velocity.mph;
                }
            }

            Array.Copy(config.datasets, datasets, datasets.Length);

            // The labelled CSV goes with an ECU of that make on CAN bus 1.
            option_syvecs = 0;
            if (config.CAN_Buses.Count > 0)
            {
                CAN_Protocol bus = (CAN_Protocol)config.CAN_Buses[0];
                foreach (CAN_RX_Protocol_Template template in bus.protocol_templates)
                {
                    if (template.value == bus.rx_mode && template.name.StartsWith("Syvecs"))
                    {
                        option_syvecs = 1;
                    }
                }
            }
            loaded = true;
        }

        public string GetParameterAsString(int value, int index)
        {
            return Data_Item.Get_Real_Value_with_Units(value, internal_units[index], display_units[index]);
        }

        /// <summary>
        /// The value as the channel shows it (Data_Item's conversion to its display units); a
        /// text that is no plain number, such as a time or a bitfield, gives the raw value.
        /// </summary>
        public double GetParameterInRealUnits(int index, int value)
        {
            double real;
            string text = Data_Item.Get_Real_Value_without_Units(value, internal_units[index], display_units[index]);
            if (double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out real))
            {
                return real;
            }
            return value;
        }
    }
}
