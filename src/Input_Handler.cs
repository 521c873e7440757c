using System.Linq;

namespace Input_Functions
{
    public class Input_Handler
    {
        /// <summary>
        /// True for a non-empty string made only of letters and digits. Null (nothing typed yet)
        /// is refused rather than thrown on.
        /// </summary>
        public static bool ValidateAlphaNumeric(string str)
        {
            return !string.IsNullOrEmpty(str) && str.All(char.IsLetterOrDigit);
        }
    }
}
