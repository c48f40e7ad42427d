/*
 * Exercises SyvoMex helpers step by step inside one folder. It writes and flushes a log, prints
 * role names translated under two cultures, and prints licence and theme JSON. It saves a user to
 * XML and reads it back into a new object. It compares versions from an optional URL with this
 * assembly's version, writes and reads an INI file, and runs conversion and shell helpers.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using SyvoMex.Log;
using SyvoMex.Model.Licence;
using SyvoMex.Model.Themes;
using SyvoMex.Model.UI;
using SyvoMex.Model.Users;
using SyvoMex.Model.Versionning;
using SyvoMex.Network.Web;
using SyvoMex.Tools;
using SyvoMex.Tools.Files.Ini;
using SyvoMex.Tools.PromptCommand;

namespace Examples
{
    public static class SyvoMexExample
    {
        /// <summary>
        /// Works in the folder given: a log flushed there, a user saved and read back, labels,
        /// licence and theme JSON, versions (read from the URL given, if any), tools.
        /// </summary>
        public static void Run(string folder, string versionsUrl)
        {
            // CreateDirectory does nothing when the folder already exists and creates any missing
            // parent folders, so the example can run again in the same place.
            Directory.CreateDirectory(folder);
            Logger logger = LoggerHandler.getInstance().Logger;
            logger.add(new LogItem("example started", EnuLogLevel.Info));
            logger.add(new LogItem("disk almost full", EnuLogLevel.Warning));
            logger.flush(Path.Combine(folder, "example.log"));
            Console.WriteLine("warnings: " + logger.getLastItems(10, EnuLogLevel.Warning).Count + ", log in " + Path.Combine(folder, "example.log"));

            foreach (string culture in new[] { "en-US", "fr-FR" })
            {
                // The culture set here stays on this thread after the loop, so the rest of Run
                // works under fr-FR.
                Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
                Console.WriteLine(culture + ": " + string.Join(", ", UserRoles.getTranslatedRoles(EnuUserType.Administrator)));
            }

            // Expiry dates are one year from today, so the printed JSON changes from day to day.
            Licence licence = new Licence { ExpirationDate = DateTime.Today.AddYears(1), Rights = new UserRights { Username = "admin" } };
            licence.Rights.Rights.Add(new UserRight { Feature = EnuFeature.Bluetooth, NumberMaximumInstances = 2, Expiration = DateTime.Today.AddYears(1) });
            Console.WriteLine("licence: " + licence.toJson());

            ExtendedUser user = new ExtendedUser { StrLogin = "ann", StrUserPassword = "secret", StrCity = "Lyon", ERole = EnuUserType.Developper };
            string userFile = Path.Combine(folder, "ann.xml");
            user.serialize(userFile);
            ExtendedUser back = new ExtendedUser();
            // Reading into a fresh object shows the printed values came back from the file, not
            // from the first object.
            back.deserialize(userFile);
            Console.WriteLine($"user read back: {back.StrLogin} from {back.StrCity}, {back.ERole}");

            UITheme theme = new UITheme { background = JalnotorColorTheme.JalnotorBlue, level_error = JalnotorColorTheme.JalnotorError };
            Console.WriteLine("theme: " + theme.toJson());

            JALNOTORVersion current = new JALNOTORVersion();
            // The current version is this assembly's version string, the baseline each served
            // version is compared against.
            current.from(new SoftwareVersionInfo { version = typeof(Program).Assembly.GetName().Version.ToString() });
            if (versionsUrl != null)
            {
                SoftwareVersionsInfos infos = new WebRequestSoftInfo { StrTargetUrl = versionsUrl }.getInformations();
                // Without a URL this block is skipped; a null answer or a null list iterates an
                // empty list and prints nothing.
                foreach (SoftwareVersionInfo info in infos?.softwareInfos ?? new System.Collections.Generic.List<SoftwareVersionInfo>())
                {
                    JALNOTORVersion served = new JALNOTORVersion();
                    served.from(info);
                    // A compare result above zero counts as newer; zero or below prints "not newer
                    // than".
                    Console.WriteLine($"{info.softName} {info.version}: {(served.compare(current) > 0 ? "newer than" : "not newer than")} {current.major}.{current.minor}.{current.release}.{current.revision}");
                }
            }

            string ini = Path.Combine(folder, "configuration.ini");
            // WriteAllText replaces any earlier file, so the parser reads exactly these lines.
            File.WriteAllText(ini, "[authentication]\nhost=127.0.0.1\nport=50050\n");
            InifileParser parser = new InifileParser(ini);
            Console.WriteLine($"ini: {parser.get("authentication", "host")}:{parser.getInteger("authentication", "port")}");
            Console.WriteLine("hex 414243: " + ConversionTools.ConvertHex("414243") + ", bytes of 0x1234: " + BitConverter.ToString(ConversionTools.getInterger16ToByteArray(0x1234)));
            // The cast gives the null callback an explicit delegate type; Item1 of the returned
            // tuple is printed.
            Console.WriteLine("cmd.exe echo: " + CommandInvoke.executePromptCommand("echo hello", (MessageReceivedCallbackHandler)null).Item1);
        }
    }
}
