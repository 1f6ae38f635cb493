/*
 * Turns an ApStatus into its Japanese display text by using the enum's integer value as an index
 * into a three-entry array, so the array order must follow ApStatus's numeric values.
 */
namespace APManagerApplication
{
    public static class ApStatusExt
    {
        public static string ToText(this ApStatus status)
        {
            return texts[(int) status];
        }

        private static string[] texts = new string[] { "未検出", "正常", "エラー" };
    }
}
