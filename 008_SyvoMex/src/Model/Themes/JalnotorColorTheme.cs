/*
 * A shared palette of named colors held in public static fields, which UITheme and UserTheme use
 * as defaults. The fields are not readonly and Color's channels are settable, so a change to one
 * is seen by every holder of that reference. For that reason the themes copy these colors with new
 * Color(...). Every entry is opaque.
 */
using SyvoMex.Model.UI;

namespace SyvoMex.Model.Themes
{
    public class JalnotorColorTheme
    {
        /// <summary>
        /// Four arguments are alpha, red, green, blue.
        /// </summary>
        public static Color JalnotorBlue = new Color(255, 0, 79, 159);
        public static Color JalnotorBlueGray = new Color(255, 87, 113, 139);
        public static Color JalnotorLightBlue = new Color(255, 173, 216, 230);
        public static Color JalnotorGray = new Color(255, 204, 204, 204);
        public static Color JalnotorDarkGray = new Color(255, 73, 73, 73);
        public static Color JalnotorEllipseRed = new Color(255, 153, 51, 51);
        public static Color JalnotorEllipseBlue = new Color(255, 45, 80, 128);
        public static Color JalnotorOrange = new Color(255, 255, 165, 0);
        public static Color JalnotorWhite = new Color(255, 255, 255, 255);
        public static Color JalnotorBlack = new Color(255, 0, 0, 0);
        /// <summary>
        /// Three arguments are red, green, blue, with alpha set to 255.
        /// </summary>
        public static Color JalnotorError = new Color(219, 0, 0);
        public static Color JalnotorWarning = new Color(219, 117, 35);
        public static Color JalnotorException = new Color(73, 73, 73);
        public static Color JalnotorInfo = new Color(51,102, 153);
        public static Color JalnotorSuccess = new Color(28, 158,52);


    }
}
