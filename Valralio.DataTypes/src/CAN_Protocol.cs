/*
 * Groups one CAN bus's receive items, transmit messages, hardware settings and templates. It moves
 * the receive list out as generated C# source text that rebuilds it. It also reads the receive
 * list in from an XML file, rewriting each item to follow the current hardware port and flags.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using Valralio.XMLHelpers;


namespace Valralio.DataTypes
{
    public class CAN_Protocol
    {

       // für CAN Bus RX Mode Normal = 0, Silent = 1 
        public ushort rx_mode = 0;
        
        public List<CAN_Data_Item> rx_list = new List<CAN_Data_Item>();

        public List<CAN_TX_Message> tx_list = new List<CAN_TX_Message>();

        public CAN_Hardware_Setup hardware = new CAN_Hardware_Setup();

        public BindingList<CAN_RX_Protocol_Template> protocol_templates = new BindingList<CAN_RX_Protocol_Template>();

        /// <summary>
        /// Returns C# statements joined with CRLF that only run when CAN_Buses.Count exceeds
        /// can_bus_no. They copy this bus's name and speed, set editing and visibility to 0, and
        /// refill rx_list with as many fresh items as this list holds.
        /// </summary>
        public string Export_Can_Template_Function()
        {
            string s = "";

            s += "if (CAN_Buses.Count > can_bus_no)\r\n";
            s += "   {\r\n";
            s += "    int template_can_items = " + rx_list.Count + ";\r\n";
            s += "    CAN_Protocol myprotocol = (CAN_Protocol)CAN_Buses[can_bus_no];\r\n";

            s += "    myprotocol.hardware.name = \"" + hardware.name + "\";\r\n";
            s += "    myprotocol.hardware.CAN_Speed = " + hardware.CAN_Speed.ToString() + ";\r\n";
            s += "    myprotocol.hardware.CAN_Editable = 0;\r\n";
            s += "    myprotocol.hardware.CAN_Details_Visible = 0;\r\n";

            s += "    myprotocol.rx_list.Clear();\r\n";
            s += "    for (int i = 0; i < template_can_items; i ++)\r\n";
            s += "       {\r\n";
            s += "       CAN_Data_Item myitem = new CAN_Data_Item();\r\n";
            s += "       myitem.CAN_Item_Editable = 0;\r\n";
            s += "       myprotocol.rx_list.Add(myitem);\r\n";
            s += "       }\r\n";
            
            for (int i = 0; i < rx_list.Count; i++)
            {
                // Emits one initialise call per item, with values inserted by ToString, e.g. item
                // 2 yields
                // rx_list[2].initialise_Template_CAN_Data_Item("label",id,units,function,index);
                s += "    myprotocol.rx_list[" + i + "].initialise_Template_CAN_Data_Item(\"";
                s += rx_list[i].label + "\"," + rx_list[i].id + "," + rx_list[i].internal_units + "," + rx_list[i].function + "," + rx_list[i].reference_idx + ");";

                s += "\r\n";
            }
            s += "   }\r\n";


            return s;

        }

        /// <summary>
        /// Reads the whole file as XML into a CAN_Data_Item list, then clears and refills
        /// mycanprotocol.rx_list with it, keeping the same protocol object.
        /// </summary>
        public static void Load_Protocol_From_File(string filename, ref CAN_Protocol mycanprotocol)
        {

            CAN_Protocol temp = new CAN_Protocol();

            string s;
            StreamReader stream = new StreamReader(filename);
            s = stream.ReadToEnd();
            temp.rx_list = XML_Extensions.FromXml<List<CAN_Data_Item>>(s);

            // need to update some info counteracting what came from the file
            mycanprotocol.rx_list.Clear();
            foreach (var item in temp.rx_list)
            {
                // Ports 1 and 2 force the matching bus channel type; any other port keeps the type
                // read from the file.
                if (mycanprotocol.hardware.CAN_Port == 1)
                {
                    item.type = (int)channel_type.paxCanBus1;
                }
                else if (mycanprotocol.hardware.CAN_Port == 2)
                {
                    item.type = (int)channel_type.paxCanBus2;
                }
                // Editable and visible flags come from the hardware setup, overriding the stored
                // values.
                item.CAN_Item_Editable = mycanprotocol.hardware.CAN_Editable;
                item.CAN_Item_Visible = mycanprotocol.hardware.CAN_Details_Visible;

                mycanprotocol.rx_list.Add(item);
            }


            stream.Close();
            stream.Dispose();
        }

    }
}
