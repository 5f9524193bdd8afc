using System.Collections.Generic;

namespace DorraNix
{
    /// <summary>
    /// Corrections for a Hemisphere rover: only whole RTCM 3 frames (0xD3, 10-bit length, message,
    /// CRC-24Q) are handed on; the rest of a frame cut by the network waits for the next block.
    /// </summary>
    public static class HemisphereMessage
    {
        private static readonly List<byte> puffer = new List<byte>();

        /// <summary>Adds a received block; returns the whole frames now complete, or null if there are none.</summary>
        public static byte[] ProcessData(byte[] data)
        {
            List<byte> frames = new List<byte>();
            lock (puffer)
            {
                puffer.AddRange(data);
                while (puffer.Count >= 6)
                {
                    int laenge = ((puffer[1] & 0x03) << 8) | puffer[2];
                    if (puffer[0] != 0xD3 || (puffer[1] & 0xFC) != 0) { puffer.RemoveAt(0); continue; }
                    if (puffer.Count < laenge + 6) break;
                    byte[] frame = puffer.GetRange(0, laenge + 6).ToArray();
                    if (Crc24Q(frame, laenge + 3) == (uint)((frame[laenge + 3] << 16) | (frame[laenge + 4] << 8) | frame[laenge + 5]))
                    {
                        frames.AddRange(frame);
                        puffer.RemoveRange(0, frame.Length);
                    }
                    else
                    {
                        puffer.RemoveAt(0);
                    }
                }
            }
            return frames.Count > 0 ? frames.ToArray() : null;
        }

        private static uint Crc24Q(byte[] daten, int laenge)
        {
            uint crc = 0;
            for (int i = 0; i < laenge; i++)
            {
                crc ^= (uint)daten[i] << 16;
                for (int b = 0; b < 8; b++)
                {
                    crc <<= 1;
                    if ((crc & 0x1000000) != 0) crc ^= 0x1864CFB;
                }
            }
            return crc & 0xFFFFFF;
        }
    }
}
