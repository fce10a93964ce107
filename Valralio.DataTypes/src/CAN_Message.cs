/*
 * Holds one CAN frame as a 32-bit identifier and an eight-byte payload. It can be filled from nine
 * decimal strings or through ID and byte0 to byte7, which read and write the same two fields.
 */
using System;

namespace Valralio.DataTypes
{
    class CAN_Message
    {
       
        public UInt32 _id = 0;
        public byte[] bytes = new byte[8];
  

           /// <summary>
           /// Each string is parsed as a decimal number by Convert. Text that is not a number
           /// throws FormatException, and a value out of range throws OverflowException. For
           /// example, "256" for b3 aborts the constructor.
           /// </summary>
           public CAN_Message(string id, string b0, string b1, string b2, string b3, string b4, string b5, string b6, string b7)
        {
            _id = Convert.ToUInt32(id);
            bytes[0] = Convert.ToByte(b0);
            bytes[1] = Convert.ToByte(b1);
            bytes[2] = Convert.ToByte(b2);
            bytes[3] = Convert.ToByte(b3);
            bytes[4] = Convert.ToByte(b4);
            bytes[5] = Convert.ToByte(b5);
            bytes[6] = Convert.ToByte(b6);
            bytes[7] = Convert.ToByte(b7);

        }

        public uint ID {
           get { return (_id);}
           set { _id = value; }
        }


        public CAN_Message() { }

        /// <summary>
        /// Each byteN property is a view onto one slot of bytes, so setting byte0 changes bytes[0]
        /// and the reverse.
        /// </summary>
        public byte byte0 {
            get { return (bytes[0]); }
            set { bytes[0] = value;  }
        }

        public byte byte1 {
            get { return (bytes[1]); }
            set { bytes[1] = value;  }
        }

        public byte byte2 {
            get { return (bytes[2]); }
            set { bytes[2] = value;  }
        }

        public byte byte3 {
             get { return (bytes[3]); }
            set { bytes[3] =  value;  } 
        }

        public byte byte4 {
             get { return (bytes[4]); }
           set { bytes[4] =value;  }  
        }

        public byte byte5 {
             get { return (bytes[5]); }
            set { bytes[5] = value;  }
        }

        public byte byte6 {
             get { return (bytes[6]); }
           set { bytes[6] = value;  }
        }

        public byte byte7 {
            get { return (bytes[7]); }
            set { bytes[7] = value;  }
        }


    }
}
