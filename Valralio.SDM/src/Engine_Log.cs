/*
 * Decodes a 4096-byte engine log image, which the caller places in engine_log_raw, into typed
 * fields: peak and minimum readings, histogram bin counts, 100 alarm records, a last-cleared time
 * and three distance counters. Process_Engine_Log_Raw must run after the buffer is filled; until
 * then every field keeps its zero default. Multi-byte values are read little-endian, low byte at
 * the lower offset, and timestamps are Unix seconds turned into UTC values by FromUnixTime.
 */
using System;
using System.Windows.Forms;
using FTD2XX_NET;


namespace Valralio.SDM
{
    public class Engine_Log
    {
        public DateTime engine_log_last_cleared;
        /// <summary>
        /// Process_Engine_Log_Raw reads offsets up to 0xfff, so an array shorter than 0x1000
        /// assigned here makes it throw IndexOutOfRangeException.
        /// </summary>
        public byte[] engine_log_raw = new byte[0x1000];
        public short engine_log_max_rpm = 0;
        public short engine_log_max_speed = 0;
        public short engine_log_max_map = 0;
        public short engine_log_max_ect = 0;
        public short engine_log_max_ait = 0;
        public short engine_log_max_oilt = 0;
        public short engine_log_max_fuelt = 0;
        public short engine_log_min_bat_v = 0;
        public short engine_log_max_egt1 = 0;
        public short engine_log_max_egt2 = 0;
        public uint[] histogram_rpm_hot = new uint[20];
        public uint[] histogram_rpm_cold = new uint[20];
        public uint[] histogram_map = new uint[20];
        public uint[] histogram_tps = new uint[10];
        public uint[] histogram_ect = new uint[10];
        public uint[] histogram_oilt = new uint[10];
        public uint[] histogram_egt1 = new uint[10];
        public uint[] histogram_egt2 = new uint[10];
        public byte last_alarm_index = 0;
        /// <summary>
        /// Parallel arrays indexed by alarm record number 0..99, filled together by
        /// Process_Engine_Log_Raw.
        /// </summary>
        public byte[] alarm_type = new byte[100];
        public short[] alarm_value = new short[100];
        public DateTime[] alarm_time = new DateTime[100];
        public uint odometer = 0;
        public uint tripmeter1 = 0;
        public uint tripmeter2 = 0;


        public Engine_Log()
        {
        }


        public void Process_Engine_Log_Raw()
        {
            // The 16-bit peaks sit in 0x3b0..0x3c3, two bytes per field in declaration order; the
            // cast to short wraps values above 32767, so bytes 0xFF,0xFF give 65535 and then -1.
            engine_log_max_rpm = (short)(engine_log_raw[0x3b1] * 256 + engine_log_raw[0x3b0]);
            engine_log_max_speed = (short)(engine_log_raw[0x3b3] * 256 + engine_log_raw[0x3b2]);
            engine_log_max_map = (short)(engine_log_raw[0x3b5] * 256 + engine_log_raw[0x3b4]);
            engine_log_max_ect = (short)(engine_log_raw[0x3b7] * 256 + engine_log_raw[0x3b6]);
            engine_log_max_ait = (short)(engine_log_raw[0x3b9] * 256 + engine_log_raw[0x3b8]);
            engine_log_max_oilt = (short)(engine_log_raw[0x3bb] * 256 + engine_log_raw[0x3ba]);
            engine_log_max_fuelt = (short)(engine_log_raw[0x3bd] * 256 + engine_log_raw[0x3bc]);
            engine_log_min_bat_v = (short)(engine_log_raw[0x3bf] * 256 + engine_log_raw[0x3be]);
            // 960 is 0x3c0, the low byte paired with 0x3c1.
            engine_log_max_egt1 = (short)(engine_log_raw[0x3c1] * 256 + engine_log_raw[960]);
            engine_log_max_egt2 = (short)(engine_log_raw[0x3c3] * 256 + engine_log_raw[0x3c2]);

            // The eight histograms lie back to back from 0x500 to 0x6b7, four bytes per bin; 20
            // bins take 0x50 bytes, so rpm_hot at 0x500 is followed by rpm_cold at 0x550 and map
            // at 0x5a0.
            for (int i = 0; i < 20; i++)
            {
                // The unsigned multipliers keep the sum in uint arithmetic, so counts above
                // int.MaxValue come through intact.
                histogram_rpm_hot[i] = engine_log_raw[0x503 + i * 4] * 0x1000000u + engine_log_raw[0x502 + i * 4] * 0x10000u + engine_log_raw[0x501 + i * 4] * 0x100u + engine_log_raw[0x500 + i * 4];
                histogram_rpm_cold[i] = engine_log_raw[0x553 + i * 4] * 0x1000000u + engine_log_raw[0x552 + i * 4] * 0x10000u + engine_log_raw[0x551 + i * 4] * 0x100u + engine_log_raw[0x550 + i * 4];
                histogram_map[i] = engine_log_raw[0x5a3 + i * 4] * 0x1000000u + engine_log_raw[0x5a2 + i * 4] * 0x10000u + engine_log_raw[0x5a1 + i * 4] * 0x100u + engine_log_raw[0x5a0 + i * 4];
            }

            // Ten-bin histograms take 0x28 bytes each, starting at 0x5f0 right after the map bins.
            for (int i = 0; i < 10; i++)
            {
                histogram_tps[i] = engine_log_raw[0x5f3 + i * 4] * 0x1000000u + engine_log_raw[0x5f2 + i * 4] * 0x10000u + engine_log_raw[0x5f1 + i * 4] * 0x100u + engine_log_raw[0x5f0 + i * 4];
                histogram_ect[i] = engine_log_raw[0x61b + i * 4] * 0x1000000u + engine_log_raw[0x61a + i * 4] * 0x10000u + engine_log_raw[0x619 + i * 4] * 0x100u + engine_log_raw[0x618 + i * 4];
                histogram_oilt[i] = engine_log_raw[0x643 + i * 4] * 0x1000000u + engine_log_raw[0x642 + i * 4] * 0x10000u + engine_log_raw[0x641 + i * 4] * 0x100u + engine_log_raw[0x640 + i * 4];
                histogram_egt1[i] = engine_log_raw[0x66b + i * 4] * 0x1000000u + engine_log_raw[0x66a + i * 4] * 0x10000u + engine_log_raw[0x669 + i * 4] * 0x100u + engine_log_raw[0x668 + i * 4];
                histogram_egt2[i] = engine_log_raw[0x693 + i * 4] * 0x1000000u + engine_log_raw[0x692 + i * 4] * 0x10000u + engine_log_raw[0x691 + i * 4] * 0x100u + engine_log_raw[0x690 + i * 4];
            }

            // The last 16 bytes, 0xff0..0xfff, hold four 32-bit words: this timestamp, then
            // odometer and the two trip meters read below.
            engine_log_last_cleared = FromUnixTime((uint)(engine_log_raw[0xff3] * 0x1000000 + engine_log_raw[0xff2] * 0x10000 + engine_log_raw[0xff1] * 0x100 + engine_log_raw[0xff0]));

            last_alarm_index = engine_log_raw[0x320];

            // Alarm records are 8 bytes each from offset 0, filling 0x000..0x31f just before the
            // index byte at 0x320: timestamp at bytes 0..3, type at 4, value at 6..7, byte 5
            // unread; record 2 starts at 16, so its type is at 20.
            for (int i = 0; i < 100; i++)
            {
                alarm_type[i] = engine_log_raw[i * 8 + 4];
                alarm_value[i] = (short)(engine_log_raw[i * 8 + 7] * 256 + engine_log_raw[i * 8 + 6]);
                alarm_time[i] = FromUnixTime((uint)(engine_log_raw[i * 8 + 3] * 0x1000000 + engine_log_raw[i * 8 + 2] * 0x10000 + engine_log_raw[i * 8 + 1] * 0x100 + engine_log_raw[i * 8 + 0]));
            }

            odometer = (uint)(engine_log_raw[0xff7] * 0x1000000 + engine_log_raw[0xff6] * 0x10000 + engine_log_raw[0xff5] * 0x100 + engine_log_raw[0xff4]);
            tripmeter1 = (uint)(engine_log_raw[0xffb] * 0x1000000 + engine_log_raw[0xffa] * 0x10000 + engine_log_raw[0xff9] * 0x100 + engine_log_raw[0xff8]);
            tripmeter2 = (uint)(engine_log_raw[0xfff] * 0x1000000 + engine_log_raw[0xffe] * 0x10000 + engine_log_raw[0xffd] * 0x100 + engine_log_raw[0xffc]);
        }


        /// <summary>
        /// Callers pass a uint, so the seconds are never negative and 0 yields the Unix epoch
        /// itself, in UTC.
        /// </summary>
        private DateTime FromUnixTime(long unixTime)
        {
            var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return epoch.AddSeconds(unixTime);
        }



    }



    class Lap_Log
    {
    }
}
