/*
 * Models one CAN transmit message slot: an ID, port, enable flag, send rate and eight data bytes,
 * each either a fixed value or a reference into a shared log buffer. Build_Item_From_Raw_Data
 * decodes a packed byte image into the fields, and Get_Item_In_Raw_Format writes the same layout
 * back. The read-only string properties present the message as display text, resolving parameter
 * bytes to labels through logBuffer. Edit hands the object to a modal setup form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

#region XMLHelper_reference
using Valralio.XMLHelpers;
#endregion

using Valralio.FormHelpers;





namespace Valralio.DataTypes
{
public class CAN_TX_Message
{

public byte   port = 0;
public byte   enabled = 1;
public uint   id = 0;
public byte   frequency_10ms = 10;
public byte   dlc = 8;
/// <summary>
/// Per data byte, 1 means the byte is the constant in fixed_value; 0 means parameter holds an index
/// into logBuffer.
/// </summary>
public byte[] is_fixed = new byte[]{1,1,1,1,1,1,1,1};
public byte[] fixed_value = new byte[8];
public byte[] parameter = new byte[8];
/// <summary>
/// The mask, shift, offset and endianness arrays are parallel per data byte. Shift must stay 0–31
/// and offset 0–7, because each pair is packed into one byte.
/// </summary>
public UInt16[] mask = new UInt16[]{0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF,
										0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF};
public int[] shift = new int[8];
public byte[] offset = new byte[]{0, 1, 2,3, 4, 5, 6, 7};
public byte[] is_little_endian = new byte[8];




public string ID_hex
{ get { return id.ToString("X"); } }

public string DLC
{ get { return dlc.ToString(); } }

public string FREQUENCY
{ get { return Get_Frequency(); } }

public string DATA1
{ get { return Get_TX_Parameter(0); } }

public string DATA2
{ get { return Get_TX_Parameter(1); } }

public string DATA3
{ get { return Get_TX_Parameter(2); } }

public string DATA4
{ get { return Get_TX_Parameter(3); } }

public string DATA5
{ get { return Get_TX_Parameter(4); } }

public string DATA6
{ get { return Get_TX_Parameter(5); } }

public string DATA7
{ get { return Get_TX_Parameter(6); } }

public string DATA8
{ get { return Get_TX_Parameter(7); } }


/// <summary>
/// A fixed byte renders as two-digit hex, so 10 gives "0x0A". Otherwise the parameter byte indexes
/// logBuffer and returns that item's label. Any index at or beyond the buffer's count gives
/// "UNDEFINED".
/// </summary>
private string Get_TX_Parameter(int index)
{
if(is_fixed[index] > 0)
{
	return ("0x" + fixed_value[index].ToString("X2"));
}
else
{
  if(parameter[index] < logBuffer.Count )
	{
		return ((Data_Item)logBuffer[parameter[index]]).label;
	}
	return ("UNDEFINED");
}
}


/// <summary>
/// frequency_10ms must equal one of the entries in ticks_5ms_values; the matching position selects
/// the label. For example, 20 is at index 3, which gives "100ms, 10Hz".
/// </summary>
private string Get_Frequency()
{
	return (frequency_options[Array.IndexOf(ticks_5ms_values,frequency_10ms)]);
}



public List<object>        logBuffer; 

/// <summary>
/// Reads at least 44 bytes. Bytes 9–11 are never read. Each data byte n uses the four bytes from
/// 12+4n: the value, then mask high, mask low, and a packed byte.
/// </summary>
public void Build_Item_From_Raw_Data(byte[] raw)
{
    // The ID is big-endian: bytes 01 02 03 04 give 0x01020304.
    id = (UInt32)(raw[0]* 0x1000000 + raw[1] * 0x10000 + raw[2] * 0x100 + raw[3]);

    enabled = (byte)(raw[4] & 0x01);
    // Bit 0 of byte 4 is the enable flag, and bits 1–7 are the port.
    port = (byte)(raw[4] >> 1);

    frequency_10ms  = raw[5];
    dlc = raw[6];

    // Byte 7 carries one is_fixed flag per data byte, with bit n belonging to byte n.
    is_fixed[0] = (byte)(raw[7] & 0x01);
    is_fixed[1] = (byte)((raw[7] >> 1) & 0x01);
    is_fixed[2] = (byte)((raw[7] >> 2) & 0x01);
    is_fixed[3] = (byte)((raw[7] >> 3) & 0x01);
    is_fixed[4] = (byte)((raw[7] >> 4) & 0x01);
    is_fixed[5] = (byte)((raw[7] >> 5) & 0x01);
    is_fixed[6] = (byte)((raw[7] >> 6) & 0x01);
    is_fixed[7] = (byte)((raw[7] >> 7) & 0x01);

    is_little_endian[0] = (byte)(raw[8] & 0x01);
    is_little_endian[1] = (byte)((raw[8]>>1) & 0x01);
    is_little_endian[2] = (byte)((raw[8]>>2) & 0x01);
    is_little_endian[3] = (byte)((raw[8]>>3) & 0x01);
    is_little_endian[4] = (byte)((raw[8]>>4) & 0x01);
    is_little_endian[5] = (byte)((raw[8]>>5) & 0x01);
    is_little_endian[6] = (byte)((raw[8]>>6) & 0x01);
    is_little_endian[7] = (byte)((raw[8]>>7) & 0x01);
    
    // Only the array selected by the flag is loaded. The other keeps whatever value it held
    // before.
    if (is_fixed[0] == 1)    fixed_value[0] = raw[12];
    else        parameter[0] = raw[12];

    mask[0]   = (UInt16)(raw[13] * 256 + raw[14]);
    // The packed byte holds the shift in its low 5 bits and the offset in its top 3 bits. For
    // example, 0x45 gives offset 2 and shift 5.
    shift[0]  = raw[15] & 0x1F;
    offset[0] = (byte)(raw[15] >> 5);



    if (is_fixed[1] == 1)   fixed_value[1]= raw[16];
    else                  parameter[1]    = raw[16];

    mask[1]   = (UInt16)(raw[17] * 256 + raw[18]);
    shift[1]  = raw[19] & 0x1F;
    offset[1] = (byte)(raw[19] >> 5);


    if (is_fixed[2] == 1)               fixed_value[2] = raw[20];
    else                                parameter[2]   = raw[20];

    mask[2]   = (UInt16)(raw[21] * 256 + raw[22]);

    shift[2]  = raw[23] & 0x1F;
    offset[2] = (byte)(raw[23] >> 5);

    if (is_fixed[3] == 1)   fixed_value[3] = raw[24];
    else                  parameter[3]     = raw[24];

    mask[3]   = (UInt16)(raw[25] * 256 + raw[26]);

    shift[3]  = raw[27] & 0x1F;
    offset[3] = (byte)(raw[27] >> 5);

    if (is_fixed[4] == 1)       fixed_value[4] = raw[28];
    else                        parameter[4]     = raw[28];

    mask[4]   = (UInt16)(raw[29] * 256 + raw[30]);

    shift[4]  = raw[31] & 0x1F;
    offset[4] = (byte)(raw[31] >> 5);


    if (is_fixed[5] == 1)       fixed_value[5] = raw[32];
    else                        parameter[5]     = raw[32];

    mask[5]   = (UInt16)(raw[33] * 256 + raw[34]);

    shift[5]  = raw[35] & 0x1F;
    offset[5] = (byte)(raw[35] >> 5);


    if (is_fixed[6] == 1)         fixed_value[6] = raw[36];
    else                              parameter[6] = raw[36];

    mask[6]   = (UInt16)(raw[37] * 256 + raw[38]);

    shift[6]  = raw[39] & 0x1F;
    offset[6] = (byte)(raw[39] >> 5);


    if (is_fixed[7] == 1)            fixed_value[7] = raw[40];
    else                             parameter[7]   = raw[40];

    mask[7]   = (UInt16)(raw[41] * 256 + raw[42]);

    shift[7]  = raw[43] & 0x1F;
    offset[7] = (byte)(raw[43] >> 5);

    Verify_Settings();

}



/// <summary>
/// Writes the layout that Build_Item_From_Raw_Data reads, so a round trip restores the fields. The
/// caller's array must hold at least 44 bytes, and bytes 9–11 are left untouched.
/// </summary>
public void Get_Item_In_Raw_Format(ref byte[] raw)
{
     
    raw[0]  = Data_Item.Highest(id);
    raw[1]  = Data_Item.Higher(id);
    raw[2]  = Data_Item.Hi(id);
    raw[3]  = Data_Item.Lo(id);


    // This only reassembles byte 4 correctly if enabled is 0 or 1 and port is at most 127.
    raw[4] = (byte)((port <<1) + enabled);
    raw[5] = frequency_10ms;  
    raw[6] = dlc;

    raw[7] = (byte)(
                    is_fixed[0] + (is_fixed[1] <<1) + (is_fixed[2]<<2) + 
                    (is_fixed[3]<<3) + (is_fixed[4]<<4) + (is_fixed[5]<<5) + (is_fixed[6]<<6) + (is_fixed[7]<<7)
                   );

    raw[8] = (byte)(
                    is_little_endian[0] + (is_little_endian[1]<<1) + (is_little_endian[2]<<2) + 
                    (is_little_endian[3]<<3) + (is_little_endian[4]<<4) + (is_little_endian[5]<<5) + 
                    (is_little_endian[6]<<6) + (is_little_endian[7]<<7)
                   );

    // Only the value for the active mode is written, so the inactive array's content is not
    // stored.
    if (is_fixed[0] == 1)        raw[12] = fixed_value[0];
    else                         raw[12] = parameter[0];

    raw[13] = Data_Item.Hi(mask[0]);
    raw[14] = Data_Item.Lo(mask[0]);
    // Byte 15 is reassembled from offset shifted into the top 3 bits plus the shift. Offset 2 with
    // shift 5 gives 0x45.
    raw[15] = (byte)((offset[0]<<5) + shift[0]);


    if (is_fixed[1] == 1)        raw[16] = fixed_value[1];
    else                         raw[16] = parameter[1];

    raw[17] = Data_Item.Hi(mask[1]);
    raw[18] = Data_Item.Lo(mask[1]);
    raw[19] = (byte)((offset[1]<<5) + shift[1]);

    if (is_fixed[2] == 1)        raw[20] = fixed_value[2];
    else                         raw[20] = parameter[2];

    raw[21] = Data_Item.Hi(mask[2]);
    raw[22] = Data_Item.Lo(mask[2]);
   raw[23] = (byte)((offset[2]<<5) + shift[2]) ;


    if (is_fixed[3] == 1)        raw[24] = fixed_value[3];
    else                         raw[24] = parameter[3];

    raw[25] = Data_Item.Hi(mask[3]);
    raw[26] = Data_Item.Lo(mask[3]);
    raw[27] = (byte)((offset[3]<<5) + shift[3]);


    if (is_fixed[4] == 1)        raw[28] = fixed_value[4];
    else                         raw[28] = parameter[4];

    raw[29] = Data_Item.Hi(mask[4]);
    raw[30] = Data_Item.Lo(mask[4]);
    raw[31] = (byte)((offset[4]<<5) + shift[4]);


    if (is_fixed[5] == 1)        raw[32] = fixed_value[5];
    else                         raw[32] = parameter[5];

    raw[33] = Data_Item.Hi(mask[5]);
    raw[34] = Data_Item.Lo(mask[5]);
    raw[35] = (byte)((offset[5]<<5) + shift[5]);

    if (is_fixed[6] == 1)        raw[36] = fixed_value[6];
    else                         raw[36] = parameter[6];

    raw[37] = Data_Item.Hi(mask[6]);
    raw[38] = Data_Item.Lo(mask[6]);
    raw[39] = (byte)((offset[6]<<5) + shift[6]);

    if (is_fixed[7] == 1)        raw[40] = fixed_value[7];
    else                         raw[40] = parameter[7];

    raw[41] = Data_Item.Hi(mask[7]);
    raw[42] = Data_Item.Lo(mask[7]);
    raw[43] = (byte)((offset[7] << 5) + shift[7]);

    Verify_Settings();

}


public CAN_TX_Message()
{
}



/// <summary>
/// Stores the caller's list reference, so labels shown by the DATA properties track changes made to
/// that list.
/// </summary>
public CAN_TX_Message(ref List<Object> _logBuffer)
{
    logBuffer = _logBuffer;
}

/// <summary>
/// Parallel arrays: ticks are in 5 ms units, so 2 ticks is listed as 10 ms. The two arrays must
/// keep the same order and length.
/// </summary>
public static string[]  frequency_options = new string[]{"10ms, 100Hz", "20ms, 50Hz", "50ms, 20Hz", "100ms, 10Hz","500ms, 2Hz", "1000ms, 1Hz"};
public static byte[]    ticks_5ms_values =  new byte[] {      2,             4,           10,            20,          100,         200 };


public static string[]  dlc_options = new string[]{"1", "2", "3", "4", "5", "6", "7", "8"};

/// <summary>
/// Offset n is labelled with its starting bit, 8 × n.
/// </summary>
public static string[] offset_options =    new string[]{ "0, bit 0",  "1, bit 8",  "2, bit 16",  "3, bit 24",  
                                                               "4, bit 32",  "5, bit 40",  "6, bit 48",  "7, bit 56"
                                                       };

public void Verify_Settings()
{

}


public void Edit()
{
   // C# does not allow a class instance's this to be passed by ref, so it is copied into a local
   // first. The form edits this same object, since both references point to it.
   CAN_TX_Message message = this;
   CAN_TX_Message_Setup_FORM  setupForm = new CAN_TX_Message_Setup_FORM(ref message);
   setupForm.ShowDialog(); 
}


}



}
