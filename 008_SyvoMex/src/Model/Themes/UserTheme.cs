/*
 * Groups three UITheme sets (main, component and menu) with a default hover color. main keeps
 * UITheme's defaults, while component and menu switch to white text on a blue background. The copy
 * constructor and copy build new UITheme and Color objects, so nothing is shared with the source.
 * JSON round-trips use the same temporary-then-copy pattern as UITheme.
 */
using SyvoMex.Log;
using SyvoMex.Model.UI;
using System;

namespace SyvoMex.Model.Themes
{
    public class UserTheme
    {
        public UITheme main { get; set; }
        public UITheme component { get; set; }
        public UITheme menu { get; set; }
        public Color default_hover_effect { get; set; }

        public UserTheme()
        {
            initializeDefault();
        }

        public UserTheme(UserTheme theme)
        {
            main = new UITheme(theme.main);
            component = new UITheme(theme.component);
            menu = new UITheme(theme.menu);

            default_hover_effect = new Color(theme.default_hover_effect);
        }


        void initializeDefault()
        {
            main = new UITheme();

            // Only five colors are overridden; the level and state colors keep UITheme's defaults.
            component = new UITheme();
            // These take copies of the shared palette instances, so changing a channel here leaves
            // the palette as it is.
            component.background = new Color(JalnotorColorTheme.JalnotorBlue);
            component.text_input = new Color(JalnotorColorTheme.JalnotorBlack);
            component.text_main = new Color(JalnotorColorTheme.JalnotorWhite);
            component.text_subtitle = new Color(JalnotorColorTheme.JalnotorWhite);
            component.hover_effect = new Color(JalnotorColorTheme.JalnotorLightBlue);

            menu = new UITheme();
            menu.background = new Color(JalnotorColorTheme.JalnotorBlue);
            menu.text_input = new Color(JalnotorColorTheme.JalnotorBlack);
            menu.text_main = new Color(JalnotorColorTheme.JalnotorWhite);
            menu.text_subtitle = new Color(JalnotorColorTheme.JalnotorWhite);
            menu.hover_effect = new Color(JalnotorColorTheme.JalnotorLightBlue);

            // Orange from the palette, separate from the hover color inside each UITheme.
            default_hover_effect = new Color(JalnotorColorTheme.JalnotorOrange);
        }

        /// <summary>
        /// Every member of the source must be non-null, because the UITheme and Color copy
        /// constructors read from it.
        /// </summary>
        private void copy(UserTheme theme)
        {
            main = new UITheme(theme.main);
            component = new UITheme(theme.component);
            menu = new UITheme(theme.menu);
            default_hover_effect = new Color(theme.default_hover_effect);
        }

        public string toJson()
        {
            return System.Text.Json.JsonSerializer.Serialize(this);
        }

        public bool fromJson(string json)
        {
            try
            {
                // Sections missing from the JSON keep initializeDefault's values. A section that
                // is present is built from a fresh UITheme, so a component section without
                // background gets UITheme's white, not blue.
                UserTheme theme = System.Text.Json.JsonSerializer.Deserialize<UserTheme>(json);

                copy(theme);

                return true;
            }
            catch (Exception ex)
            {
                LoggerHandler.getInstance().Logger.add(ex);
            }

            return false;
        }
    }

    
}
