/*
 * Groups an RS232 receive configuration: a mode number, a list of data items, a hardware setup and
 * named templates that pair a label with a 16-bit value. The constructor and field initializers
 * create both lists empty and a default hardware setup, so a new protocol has no null members.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Valralio.DataTypes
{
    public class RS232_RX_Protocol_Template
    {
        public string name = "NONE";
        public ushort value = 0;

        public RS232_RX_Protocol_Template()
        {

        }

        public RS232_RX_Protocol_Template(string _name, ushort _value)
        {
            this.name = _name;
            this.value = _value;
        }
    }

    public class RS232_Protocol
    {   
        public ushort rx_mode = 0;
        public List<RS232_Data_Item> rx_list;
        public RS232_Hardware_Setup hardware = new RS232_Hardware_Setup();
        public List<RS232_RX_Protocol_Template> protocol_templates;
        
        public RS232_Protocol()
        {
            this.rx_list = new List<RS232_Data_Item>();
            this.protocol_templates = new List<RS232_RX_Protocol_Template>();
        }
    }
}
