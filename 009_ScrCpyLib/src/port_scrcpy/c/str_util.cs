namespace ScrCpyLib.port_scrcpy.c
{
    internal struct str_util
    {
        /**
 * Return the index to truncate a UTF-8 string encoded into a buffer of
 * size <= max_len (excluding the null byte).
 *
 * The purpose is to truncate at a character boundary. (UTF-8 characters are
 * encoded on at most 4 bytes.)
 *
 * Note: If the whole string fits into the buffer, the terminating null byte
 * will be truncated.
 *
 * We are only interested in strings truncated because they were too long for
 * its buffer (which has a fixed size).
 */
        internal static int utf8_truncation_index(string utf8, int max_len)
        {
            // Length is counted in UTF-8 bytes, and the loop checks their bit patterns.
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(utf8);
            int len = bytes.Length;
            if (len <= max_len)
            {
                // no truncation is necessary
                return len; // does not count the terminating null byte
            }

            // truncate at max_len
            len = max_len;
            // Moves back past bytes whose top two bits are 10, so the cut lands on a character
            // lead rather than a continuation.
            while ((bytes[len] & 0x80) != 0 && (bytes[len] & 0xC0) != 0xC0)
            {
                // the next character does not start with 11 (it is a continuation
                // character or an invalid encoding)
                len--;
            }

            return len;
        }
    }
}
