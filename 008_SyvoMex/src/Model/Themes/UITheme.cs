/*
 * Holds the colors for one UI area: background, text, hover, level and state. A new instance
 * starts from the JalnotorColorTheme palette. The copy constructor and copy duplicate every Color,
 * so two themes never share a Color object. fromJson deserializes into a temporary theme, whose
 * parameterless constructor fills in defaults first, then copies all twelve fields. toJson writes
 * each color as a nested object with A, R, G and B.
 */
using SyvoMex.Interfaces;
using SyvoMex.Log;
using SyvoMex.Model.UI;
using System;
using System.Text.Json;

namespace SyvoMex.Model.Themes
{
    public class UITheme : IJson
    {

        public Color background { get; set; }
        public Color text_main { get; set; }
        public Color text_subtitle { get; set; }
        public Color text_input { get; set; }
        public Color hover_effect { get; set; }
        public Color background_empty_components { get; set; }

        public Color level_warning { get; set; }
        public Color level_error { get; set; }
        public Color level_exception { get; set; }
        public Color level_information { get; set; }

        public Color state_error { get; set; }
        public Color state_valid { get; set; }

        public UITheme()
        {
            // Because the deserializer runs this constructor, a theme read from JSON keeps the
            // default for any color the JSON omits.
            initializeDefaultTheme();
        }

        public UITheme(UITheme theme)
        {
            // Every color in the source must be non-null, since the Color copy constructor reads
            // its channels.
            background = new Color(theme.background);
            text_main = new Color(theme.text_main);
            text_subtitle = new Color(theme.text_subtitle);
            text_input = new Color(theme.text_input);
            hover_effect = new Color(theme.hover_effect);
            background_empty_components = new Color(theme.background_empty_components);

            level_warning = new Color(theme.level_warning);
            level_error = new Color(theme.level_error);
            level_exception = new Color(theme.level_exception);
            level_information = new Color(theme.level_information);
            state_error = new Color(theme.state_error);
            state_valid = new Color(theme.state_valid);
        }

        private void initializeDefaultTheme()
        {
            background = new Color(JalnotorColorTheme.JalnotorWhite);
            text_main = new Color(JalnotorColorTheme.JalnotorBlue);
            text_subtitle = new Color(JalnotorColorTheme.JalnotorBlue);
            text_input = new Color(JalnotorColorTheme.JalnotorBlack);
            hover_effect = new Color(JalnotorColorTheme.JalnotorLightBlue);
            background_empty_components = new Color(JalnotorColorTheme.JalnotorDarkGray);

            level_warning = new Color(JalnotorColorTheme.JalnotorWarning);
            level_error = new Color(JalnotorColorTheme.JalnotorError);
            level_exception = new Color(JalnotorColorTheme.JalnotorException);
            level_information = new Color(JalnotorColorTheme.JalnotorInfo);

            state_error = new Color(JalnotorColorTheme.JalnotorError);
            // The valid state uses the Info palette entry.
            state_valid = new Color(JalnotorColorTheme.JalnotorInfo);
        }

        /// <summary>
        /// Assigns new Color objects instead of changing the existing ones, so a Color handed out
        /// earlier keeps its old channels.
        /// </summary>
        private void copy(UITheme theme)
        {
            background = new Color(theme.background);
            text_main = new Color(theme.text_main);
            text_subtitle = new Color(theme.text_subtitle);
            text_input = new Color(theme.text_input);
            hover_effect = new Color(theme.hover_effect);
            background_empty_components = new Color(theme.background_empty_components);

            level_warning = new Color(theme.level_warning);
            level_error = new Color(theme.level_error);
            level_exception = new Color(theme.level_exception);
            level_information = new Color(theme.level_information);

            state_error = new Color(theme.state_error);
            state_valid = new Color(theme.state_valid);
        }

        public string toJson()
        {
            // Serializes the twelve public Color properties.
            return JsonSerializer.Serialize(this);
        }

        public bool fromJson(string json)
        {
            try
            {
                // The JSON literal null, or a color given as null, makes copy throw; the error is
                // logged and false is returned. Fields copied before the failing one keep their
                // new values.
                UITheme theme = JsonSerializer.Deserialize<UITheme>(json);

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
