namespace DorraNix
{
    #region

    using System;
    using System.Linq;

    #endregion

    /// <summary>
    /// The hi target message.
    /// </summary>
    public static class HiTargetMessage
    {
        #region Constants

        // 788 Byte Nutzdaten sind max. 1576 Hex-Zeichen.
        private const int MAXMSGLENGTH = 788;

        #endregion

        #region Static Fields

        /// <summary>
        /// The data collector marker.
        /// </summary>
        private static string dataCollectorMarker = "02";

        /// <summary>
        /// The two dollars.
        /// </summary>
        private static string twoDollars = "2424";

        /// <summary>
        /// The tail.
        /// </summary>
        private static string tail = "0D0A";

        /// <summary>
        /// The GI message type.
        /// </summary>
        private static string gi = "4749";

        #endregion

        /// <summary>
        /// The gen ggi string.
        /// </summary>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public static string GenGgiString(byte[] data)
        {
            string ggiMessage = string.Empty;

            // Length counts the payload plus the one data-marker byte, so a full 788-byte chunk
            // gives 789.
            int size = data.Length + 1; // the len +1 for '02' byte
            string size2 = string.Format("{0:X4}", size);
            // Swaps the two hex bytes so the length goes out little-endian: 789 becomes "0315",
            // then "1503". Values above 0xFFFF would give more than four hex digits and break this
            // layout.
            string ssize = size2.Substring(2, 2);
            ssize += size2.Substring(0, 2);

            string allstring = gi + ssize + dataCollectorMarker + ByteArrayToString(data);

            byte[] allarray = StringToByteArray(allstring); // without header bytes "$$" and without checksum, without "CR LF"

            // The checksum covers type, length, marker and payload, but not the "$$" start, the
            // checksum itself or CR LF.
            byte checkSum = Checksum(allarray);
            int iChecksum = checkSum;

            ggiMessage = twoDollars + allstring + string.Format("{0:X2}", iChecksum) + tail;

            return ggiMessage;
        }

        /// <summary>
        /// The checksum.
        /// </summary>
        /// <param name="bytes">
        /// The bytes.
        /// </param>
        /// <returns>
        /// The <see cref="byte"/>.
        /// </returns>
        private static byte Checksum(byte[] bytes)
        {
            int sum = 0;
            for (int i = 0; i < bytes.Length; ++i)
            {
                // Checksumme durch EXOR
                sum = sum ^ bytes[i];  
            }

            return (byte)sum;
        }

        /// <summary>
        /// The gen ggi messages.
        /// </summary>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <returns>
        /// The <see cref="byte"/> array.
        /// </returns>
        public static byte[] GenGgiMessages(byte[] data)
        {
            byte[] partData;
            string dataString;

            byte[] result = new byte[0];

            var messageLength = data.Length;

            // Integer division plus one extra chunk for any remainder, e.g. 1800 bytes give 2 full
            // chunks and a last one of 224.
            var numMessages = messageLength / MAXMSGLENGTH;
            var lastLength = messageLength % MAXMSGLENGTH;
            if (lastLength > 0)
            {
                // Empty input gives zero chunks and so an empty result array.
                numMessages++;
            }

            for (int msg = 0; msg < numMessages; msg++)
            {
                // Only the final chunk can be shorter, and only when the length is not a multiple
                // of 788.
                var dataLength = msg == numMessages - 1 && lastLength > 0 ? lastLength : MAXMSGLENGTH;
                var startIndex = msg * MAXMSGLENGTH;
                var endIndex = startIndex + dataLength;
                partData = data.Slice(startIndex, endIndex);
                dataString = GenGgiString(partData);
                // Each framed hex string is turned back into raw bytes before appending, so the
                // result is binary, not hex text.
                result = result.Concat(StringToByteArray(dataString)).ToArray();
            }

            return result;
        }

        /// <summary>
        /// The byte array to hex string.
        /// </summary>
        /// <param name="ba">
        /// The ba.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public static string ByteArrayToString(byte[] ba)
        {
            return BitConverter.ToString(ba).Replace("-", string.Empty);
        }

        /// <summary>
        /// The string to byte array.
        /// </summary>
        /// <param name="hex">
        /// The hex.
        /// </param>
        /// <returns>
        /// The <see cref="byte"/>.
        /// </returns>
        public static byte[] StringToByteArray(string hex)
        {
            int NumberChars = hex.Length;
            var bytes = new byte[NumberChars / 2];
            for (int i = 0; i < NumberChars; i += 2)
            {
                // Expects an even-length string of hex digits; an odd final character makes
                // Substring throw.
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            }
            return bytes;
        }

        // --------------------------------------------------------------
        /// <summary>
        /// The slice.
        /// </summary>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <param name="start">
        /// The start.
        /// </param>
        /// <param name="end">
        /// The end.
        /// </param>
        /// <typeparam name="T">
        /// </typeparam>
        /// <returns>
        /// The <see cref="T[]"/>.
        /// </returns>
        public static T[] Slice<T>(this T[] source, int start, int end)
        {
            if (end < 0) // Keep this for negative end support
            {
                // A negative end counts back from the array's end, e.g. -1 on length 10 gives 9.
                end = source.Length + end;
            }
            // End is exclusive, so the result holds end minus start elements.
            int len = end - start;               // Calculate the length
            var res = new T[len];                // Create the result
            for (int i = 0; i < len; i++)
            {
                res[i] = source[i + start];      // Copy the elements
            }
            return res;
        }
    }
}
