/*
 * Holds one 256-byte log page and decodes it into 128 big-endian 16-bit signals plus GPS
 * longitude, latitude and logging time. Convert_Raw_Data must run after raw is filled, because the
 * other members read only the decoded fields.
 */
using System;

namespace IxriTro
{
    [Serializable]
    class LogPage
    {
	    public byte[] raw = new byte[256];		//a full page of raw data
	    public ushort raw_chk = 0;				//page checksum
	    public uint addr = 0;
 	    public short[] ecu = new short[128];	//16 bit signal array
        public uint logging_time = 0;
        public int gps_long = 0;
        public int gps_lat = 0;

        public void Convert_Raw_Data()
        {
	        //converts raw bytes to 16 bit signals in the log array

	        for (int i=0; i<128; i++)
		    {
                // High byte comes first: bytes 0x01,0x02 give 258, and 0xFF,0xFF gives -1 through
                // the short cast.
                ecu[i] = (short)((raw[i * 2] * 256) + (raw[i * 2 + 1]));
             }

	        //GPS longitude/latitude and timestamp   
	        gps_long = (int)(raw[240] * 16777216 + raw[241] * 65536 + raw[242] * 256 + raw[243]);
	        // These bytes overlap the signal slots: longitude uses raw 240-243 (ecu 120-121), time
	        // 244-247, and latitude 248-251 (ecu 124-125).
	        gps_lat = (int)(raw[248] * 16777216 + raw[249] * 65536 + raw[250] * 256 + raw[251]);
	        logging_time = (uint)(raw[244] * 16777216 + raw[245] * 65536 + raw[246] * 256 + raw[247]);
        }

        public string Print_Value(ref Config_File myconfig, int index)
        {
            
            string value = "";
            value = myconfig.GetParameterAsString((int)ecu[index], index);
            return value;
        }

        public double Value(ref Config_File myconfig, int index)
        {
            // At the slots where longitude and latitude start, the full 32-bit value is converted
            // instead of the 16-bit half held in ecu.
            if (index == 120)
            {
                return myconfig.GetParameterInRealUnits(index, gps_long);
            }
            else if (index == 124)
            {
                return myconfig.GetParameterInRealUnits(index, gps_lat);
            }
            else return myconfig.GetParameterInRealUnits(index, ecu[index]);
        }
    }
}
