/*
 * Parses integers from text, returning the caller's default when parsing fails or a page number
 * would be below 1.
 */
namespace Common
{
    public static class DataConverter
    {
        public static int StrToInt(string value, int defaultValue)
        {
            int result;
            // Null, empty, non-numeric or out-of-range text (for example "99999999999") all return
            // defaultValue.
            return int.TryParse(value, out result) ? result : defaultValue;
        }

        /// <summary>页码：小于 1 或无法解析时取默认值</summary>
        public static int StrToPageInt(string value, int defaultValue)
        {
            int page = StrToInt(value, defaultValue);
            return page < 1 ? defaultValue : page;
        }
    }
}
