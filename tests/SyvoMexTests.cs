/*
 * Exercises the SyvoMex utility layer: logging, user roles, licence and theme JSON, XML user
 * files, version lookup over HTTP, conversion and parsing helpers, and shell command execution.
 * Tests build their own objects and place their files under the system temp folder. The state they
 * share is process-wide: the thread culture, the PATH and JALNOTOR_HOME variables, and the
 * PrireVik instance. The version test serves a JSON file from a local HttpListener. The command
 * test relies on executables in a stubs/cmd folder that it puts ahead of PATH.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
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
using SyvoMex.Tools.Number;
using SyvoMex.Tools.PromptCommand;
using SyvoMex.Tools.Serialization;
using Xunit;

namespace Tests
{
    public class SyvoMexTests
    {
        [Fact]
        public void LoggerKeepsLastItemsByLevelFlushesAndRaisesEvent()
        {
            // Three items are added, so the handler count must reach 3. The exception overload
            // also counts as an item, and its Message becomes the item's message.
            Logger logger = new Logger();
            int raised = 0;
            logger.evNewLogItemAdded += (s, i) => raised++;
            logger.add(new LogItem("first", EnuLogLevel.Info));
            logger.add(new LogItem("warn", EnuLogLevel.Warning));
            logger.add(new InvalidOperationException("boom"));

            Assert.Equal(3, raised);
            // getLastItems(n, levels) returns at most n of the newest items whose level is in the
            // flag set. With 0 it returns nothing and with 1 only the exception, "boom". With Info
            // | Exception it returns the first and third items, giving 2.
            Assert.Empty(logger.getLastItems(0));
            Assert.Equal("boom", logger.getLastItems(1).Single().Message);
            Assert.Equal(new[] { "warn" }, logger.getLastItems(5, EnuLogLevel.Warning).Select(i => i.Message));
            Assert.Equal(2, logger.getLastItems(5, EnuLogLevel.Info | EnuLogLevel.Exception).Count);

            // The Guid folder does not exist yet, so a true result means flush creates the missing
            // directories. Filtering on Exception writes "boom" but not "warn".
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + "/log.txt");
            Assert.True(logger.flush(file, EnuLogLevel.Exception));
            Assert.Contains("boom", File.ReadAllText(file));
            Assert.DoesNotContain("warn", File.ReadAllText(file));

            // A failed flush or a throwing subscriber leaves the logger usable from other threads.
            Assert.False(logger.flush(Path.GetTempPath()));
            // Both overloads are given a directory path, which cannot be opened as a file, and
            // must report false rather than throw.
            Assert.False(logger.flush(Path.GetTempPath(), EnuLogLevel.All));
            // This second subscriber throws, and the test expects that exception to reach the
            // caller of add. Afterwards, clear on a pool thread must finish within 5 seconds,
            // which would not happen if add had left a lock held.
            logger.evNewLogItemAdded += (s, i) => throw new InvalidOperationException("subscriber");
            Assert.Throws<InvalidOperationException>(() => logger.add(new LogItem("thrown")));
            Assert.True(System.Threading.Tasks.Task.Run(() => logger.clear()).Wait(5000));
        }

        [Fact]
        public void RolesAreTranslatedAndOrderedByPrivilege()
        {
            // Translation follows the current thread culture, so the culture is switched before
            // each lookup: the French name is checked under fr-FR and the English one under en-US.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
            Assert.Equal("Administrateur", UserRoles.getTranslatedString(EnuUserType.Administrator));
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            Assert.Equal("Production manager", UserRoles.getTranslatedString(EnuUserType.ProductionManager));
            // getRole maps a translated display name back to the enum, while getRoleFromStringEnum
            // takes the enum member name.
            Assert.Equal(EnuUserType.Demo, UserRoles.getRole("Demonstration"));
            Assert.Equal(EnuUserType.Administrator, UserRoles.getRoleFromStringEnum("Administrator"));
            // The expected counts are one role for Guest and six for Administrator, so the
            // returned list depends on the given role.
            Assert.Single(UserRoles.getTranslatedRoles(EnuUserType.Guest));
            Assert.Equal(6, UserRoles.getTranslatedRoles(EnuUserType.Administrator).Count);
        }

        [Fact]
        public void LicenceRoundTripsThroughJson()
        {
            // The licence carries a nested certificate and a rights list, so the round trip checks
            // that nested objects and the Feature enum survive toJson and fromJson.
            Licence licence = new Licence { ExpirationDate = new DateTime(2030, 1, 2), MacAdress = "AA:BB", Certificate = new SyvoMex.Crypto.JALNOTORCertificate { Owner = "acme" }, Rights = new UserRights { Username = "bob" } };
            licence.Rights.Rights.Add(new UserRight { Feature = EnuFeature.Wirepas, NumberMaximumInstances = 3 });

            Licence back = new Licence();
            Assert.True(back.fromJson(licence.toJson()));
            Assert.Equal("acme", back.Certificate.Owner);
            Assert.Equal(EnuFeature.Wirepas, back.Rights.Rights[0].Feature);
            Assert.Equal(3, back.Rights.Rights[0].NumberMaximumInstances);
            // Malformed JSON makes fromJson return false instead of throwing. toEnum parses a
            // member name and falls back to Unknown for unmatched text.
            Assert.False(back.fromJson("{not json"));
            Assert.Equal(EnuFeature.MsWirepasBase, TranslateEnuFeature.toEnum("MsWirepasBase"));
            Assert.Equal(EnuFeature.Unknown, TranslateEnuFeature.toEnum("nothing"));
        }

        [Fact]
        public void ExtendedUserSavesAndLoadsXmlWithoutPassword()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            // A password is set before saving, yet the loaded user must have an empty string. So
            // the saved XML has to leave the password out, and loading leaves the property empty.
            ExtendedUser user = new ExtendedUser { StrLogin = "ann", StrUserPassword = "secret", StrCity = "Lyon", ERole = EnuUserType.Developper };
            Assert.True(user.serialize(file));

            ExtendedUser back = new ExtendedUser();
            Assert.True(back.deserialize(file));
            Assert.Equal("ann", back.StrLogin);
            Assert.Equal("Lyon", back.StrCity);
            Assert.Equal(EnuUserType.Developper, back.ERole);
            Assert.Equal(string.Empty, back.StrUserPassword);
        }

        [Fact]
        public void ThemeAndColourRoundTripThroughJson()
        {
            // Color is compared with Assert.Equal against a fresh instance, which requires value
            // equality over its four components.
            UITheme theme = new UITheme { background = new Color(1, 2, 3, 4), level_error = JalnotorColorTheme.JalnotorError };
            UITheme back = new UITheme();
            Assert.True(back.fromJson(theme.toJson()));
            Assert.Equal(new Color(1, 2, 3, 4), back.background);
            Assert.Equal(JalnotorColorTheme.JalnotorError, back.level_error);
        }

        [Fact]
        public void VersionsAreReadFromTheGivenUrlAndCompared()
        {
            // The JSON is read from the source tree four levels above the build output folder and
            // sent as the body of a single response.
            string json = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "../../../../stubs/versioning/softwares.json"));
            HttpListener listener = new HttpListener();
            // The port is derived from the process id so that parallel test processes rarely
            // collide; for process id 4321 it is 17000 + 321 = 17321.
            int port = 17000 + Environment.ProcessId % 1000;
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            // The callback is registered once, so only one request is answered. The listener is
            // stopped right after getInformations returns, so that call must finish its request
            // before returning.
            listener.BeginGetContext(ar =>
            {
                HttpListenerContext ctx = listener.EndGetContext(ar);
                byte[] body = System.Text.Encoding.UTF8.GetBytes(json);
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }, null);

            SoftwareVersionsInfos infos = new WebRequestSoftInfo { StrTargetUrl = $"http://127.0.0.1:{port}/" }.getInformations();
            listener.Stop();

            JALNOTORVersion served = new JALNOTORVersion();
            // The served file must hold exactly one software entry, since Single throws otherwise,
            // and from must accept it.
            Assert.True(served.from(infos.softwareInfos.Single()));
            JALNOTORVersion older = new JALNOTORVersion();
            older.from(new SoftwareVersionInfo { version = "1.10" });
            // Only the sign of compare is checked: comparing the served version with one built
            // from "1.10" must give a negative result.
            Assert.True(served.compare(older) < 0);
            // Nothing listens on port 1, so the failed request must make getInformations return
            // null rather than throw.
            Assert.Null(new WebRequestSoftInfo { StrTargetUrl = "http://127.0.0.1:1/" }.getInformations());
        }

        [Fact]
        public void ToolsConvertParseAndSerialize()
        {
            // Hex parsing reads two characters per byte: "0AFF" gives 0x0A and 0xFF, and
            // ConvertHex turns "414243" into the characters "ABC".
            Assert.Equal(new byte[] { 0x0A, 0xFF }, ConversionTools.ToByteArray("0AFF"));
            Assert.Equal("ABC", ConversionTools.ConvertHex("414243"));
            // The binary form of 0x0F comes back as "1111", without the four leading zeros a full
            // byte would have.
            Assert.Equal("1111", ConvertBinary.HexaStringToBinaryString("0F"));
            List<string> countries = CultureToolbox.getAvailableCountries().ToList();
            // Comparing with a sorted, de-duplicated copy checks in one assertion that the list is
            // in default string order and has no duplicates.
            Assert.Equal(countries.OrderBy(c => c).Distinct(), countries);
            Assert.NotEmpty(countries);

            // The trailing slash matters later, because dir + "absent.ini" must build a path
            // inside this folder.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + "/");
            // The constructor is expected to create the folder tree, since AppUsersFolder must
            // exist right after it.
            TalveDorFileSystem fs = new TalveDorFileSystem(dir);
            Assert.True(fs.IsInitialized);
            Assert.True(Directory.Exists(fs.AppUsersFolder));
            // The INI text mixes spacing around '=' and includes a ';' comment line. The lookups
            // show that section names match case-insensitively and values are trimmed. port parses
            // to 50050, enable parses to false, and a missing key gives null.
            File.WriteAllText(fs.AppConfigurationFile, "[authentication]\nhost = 127.0.0.1\n; comment\nport=50050\nenable=false\n");
            InifileParser ini = new InifileParser(fs.AppConfigurationFile);
            Assert.Equal("127.0.0.1", ini.get("AUTHENTICATION", "host"));
            Assert.Equal(50050, ini.getInteger("authentication", "port"));
            Assert.False(ini.getBoolean("authentication", "enable"));
            Assert.Null(ini.get("authentication", "login"));
            // A missing file leaves the parser uninitialised instead of throwing.
            Assert.False(new InifileParser(dir + "absent.ini").BIsInitialized);

            XmlSerializableDictionary<string, int> dict = new XmlSerializableDictionary<string, int> { { "a", 1 }, { "b", 2 } };
            // The accented name checks that non-ASCII text survives serialize and deserialized
            // through the XmlSerializableObject base.
            string text = new Person { Name = "Élodie" }.serialize(typeof(Person));
            Assert.Equal("Élodie", ((Person)new Person().deserialized(typeof(Person), text)).Name);
            var back = (XmlSerializableDictionary<string, int>)new System.Xml.Serialization.XmlSerializer(dict.GetType()).Deserialize(new StringReader(Serialize(dict)));
            Assert.Equal(2, back["b"]);
            // Each map, filled and then empty, is wrapped in Holder with a property after it.
            // Reading back "end" shows the dictionary's reader stops at its own end element,
            // including the empty-element case.
            foreach (XmlSerializableDictionary<string, int> map in new[] { dict, new XmlSerializableDictionary<string, int>() })
            {
                Holder held = (Holder)new System.Xml.Serialization.XmlSerializer(typeof(Holder)).Deserialize(new StringReader(Serialize(new Holder { Map = map, After = "end" })));
                Assert.Equal(map.Count, held.Map.Count);
                Assert.Equal("end", held.After);
            }

            // JALNOTOR_HOME points at the fixture home. Updating the shared PrireVik instance to
            // an unwritable /proc path must fail and keep AppRoot under that home.
            Environment.SetEnvironmentVariable("JALNOTOR_HOME", DaemonFixture.Home);
            Assert.False(PrireVik.getInstance().updateFileSystem("/proc/jalnotor-denied/"));
            Assert.StartsWith(DaemonFixture.Home, PrireVik.getInstance().AuthenticationServiceFileSystem.AppRoot);
        }

        public class Person : XmlSerializableObject
        {
            public string Name { get; set; }
        }

        public class Holder
        {
            public XmlSerializableDictionary<string, int> Map { get; set; }
            public string After { get; set; }
        }

        /// <summary>
        /// Serializes with the runtime type rather than the static object type, so XmlSerializer
        /// sees the members of the dictionary or Holder itself.
        /// </summary>
        private static string Serialize(object o)
        {
            StringWriter sw = new StringWriter();
            new System.Xml.Serialization.XmlSerializer(o.GetType()).Serialize(sw, o);
            return sw.ToString();
        }

        [Fact]
        public void CommandInvokeRunsThroughCmd()
        {
            // PATH is extended only when the folder is not already in it, with ':' as separator,
            // so the cmd folder's executables are found before system ones.
            string stubs = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../stubs/cmd"));
            if (!Environment.GetEnvironmentVariable("PATH").Contains(stubs))
                Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
            List<string> seen = new List<string>();
            // The callback receives output as it is produced. Item1 appends ';' after each output
            // line, as the three-line printf shows with "one;two;three;".
            Tuple<string, string> result = CommandInvoke.executePromptCommand("echo hello", (MessageReceivedCallbackHandler)((o, e) => seen.Add(o)));
            Assert.StartsWith("hello;", result.Item1);
            Assert.NotEmpty(seen);
            Assert.Equal("one;two;three;", CommandInvoke.executePromptCommand("printf 'one\\ntwo\\nthree\\n'", callback: null).Item1);
            // A single 200000-character line checks that large output does not block the call. The
            // 200000 zeros plus the ';' for the newline give a length of 200001, and the call must
            // finish within 20 seconds.
            var large = System.Threading.Tasks.Task.Run(() => CommandInvoke.executePromptCommand("printf '%0200000d\\n' 0", callback: null));
            Assert.True(large.Wait(20000));
            Assert.Equal(200001, large.Result.Item1.Length);
        }
    }
}
