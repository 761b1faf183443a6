using System;
using System.Drawing;
using System.Globalization;

namespace CyneRex.CommandCenter
{
    /// <summary>
    /// Разбор ответов инстанса. Нет ответа или ответ не того вида - isError становится true,
    /// возвращается значение по умолчанию, а причина записывается в DataTransferInfo.
    /// Точка передаётся как "X,Y", массив байт - в Base64.
    /// </summary>
    public static class ZPConverter
    {
        public static string ConvertToString(string message, DataTransfer transfer, bool isSpecialWaitCase, ref bool isError)
        {
            if (message == null || isSpecialWaitCase)
            {
                isError = true;
                return string.Empty;
            }

            return message;
        }

        public static bool ConvertToBoolean(string message, DataTransfer transfer, bool isSpecialWaitCase, ref bool isError)
        {
            string text = ConvertToString(message, transfer, isSpecialWaitCase, ref isError);
            bool result;
            if (isError)
            {
                return false;
            }

            if (!bool.TryParse(text, out result))
            {
                return SetError<bool>(text, transfer, ref isError);
            }

            return result;
        }

        public static int ConvertToInt(string message, DataTransfer transfer, bool isSpecialWaitCase, ref bool isError)
        {
            string text = ConvertToString(message, transfer, isSpecialWaitCase, ref isError);
            int result;
            if (isError)
            {
                return 0;
            }

            if (!int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
            {
                return SetError<int>(text, transfer, ref isError);
            }

            return result;
        }

        public static Point ConvertToPoint(string message, DataTransfer transfer, bool isSpecialWaitCase, ref bool isError)
        {
            string text = ConvertToString(message, transfer, isSpecialWaitCase, ref isError);
            if (isError)
            {
                return Point.Empty;
            }

            string[] parts = text.Split(',');
            int x;
            int y;
            if (parts.Length != 2 || !int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out x) || !int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out y))
            {
                return SetError<Point>(text, transfer, ref isError);
            }

            return new Point(x, y);
        }

        public static byte[] ConvertToByteArray(string message, DataTransfer transfer, bool isSpecialWaitCase, ref bool isError)
        {
            string text = ConvertToString(message, transfer, isSpecialWaitCase, ref isError);
            if (isError)
            {
                return null;
            }

            try
            {
                return Convert.FromBase64String(text);
            }
            catch (FormatException)
            {
                return SetError<byte[]>(text, transfer, ref isError);
            }
        }

        private static T SetError<T>(string text, DataTransfer transfer, ref bool isError)
        {
            isError = true;
            if (transfer != null)
            {
                transfer.DataTransferInfo = string.Format("'{0}' is not {1}", text, typeof(T).Name);
            }

            return default(T);
        }
    }
}
