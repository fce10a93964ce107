/*
 * Holds a receive protocol template as a name, a 16-bit value and a list of settings. Without
 * constructor arguments the name is "UNDEFINED" and the value is 0, and the setting type declares
 * no fields.
 */
using System;
using System.Collections.Generic;

namespace Valralio.DataTypes
{
    public class CAN_RX_Protocol_Template
    {
        public string name = "UNDEFINED";
        public UInt16 value = 0;

        public List<CAN_RX_Protocol_Template_Setting> protocol_settings = new List<CAN_RX_Protocol_Template_Setting> { };

        public CAN_RX_Protocol_Template()
        {
        }

        public CAN_RX_Protocol_Template(string _name, UInt16 _value)
        {
            name = _name;
            value = _value;
        }
    }

    public class CAN_RX_Protocol_Template_Setting
    {
        public CAN_RX_Protocol_Template_Setting()
        {
        }
    }

}
