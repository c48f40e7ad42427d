/*
 * getInstance creates one shared factory on first use and returns it thereafter; the public
 * constructor also allows separate instances. The class holds no other state or behaviour.
 */
using SyvoMex.Model.UI;


namespace SyvoMex.Model.Themes
{
    public class JalnotorThemeFactory
    {

        private static JalnotorThemeFactory instance;

        public static JalnotorThemeFactory getInstance()
        {
            if (instance == null)
            {
                instance = new JalnotorThemeFactory();
            }

            return instance;
        }

        public JalnotorThemeFactory()
        {

        }
    }
}
