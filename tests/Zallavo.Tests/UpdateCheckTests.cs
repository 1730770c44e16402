/*
 * Checks the two private helpers of Program behind the update prompt: getProgramUrl reads the
 * configurl element from a settings file, and getVersionCode reads versioncode from the file that
 * url names. A prompt follows only when the returned code differs from the local version.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Zallavo.Tests
{
    /// <summary>
    /// The update check of Program.Main: the prompt appears when the config that configurl names
    /// is readable and its versioncode differs from the program's version.
    /// </summary>
    public class UpdateCheckTests
    {
        /// <summary>
        /// Reflection reaches the private static methods; an exception thrown inside one arrives
        /// wrapped in TargetInvocationException.
        /// </summary>
        private static string Call(string method, params object[] args)
        {
            return (string)typeof(Program).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }

        [Fact]
        public void OnlyAReadableDifferentVersionPrompts()
        {
            string local = typeof(Program).Assembly.GetName().Version.ToString();
            Assert.NotEqual("0.0.0.0", local);
            string dir = Path.Combine(Path.GetTempPath(), "update-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string config = Path.Combine(dir, "Config.xml"), remote = Path.Combine(dir, "remote.xml");
                File.WriteAllText(config, "<Params><configurl>" + remote + "</configurl></Params>");
                string configPath = Call("getProgramUrl", config, "configurl");
                Assert.Equal(remote, configPath);
                File.WriteAllText(remote, "<Params><versioncode>9.9.9.9</versioncode></Params>");
                Assert.NotEqual(local, Call("getVersionCode", configPath, local));
                File.WriteAllText(remote, "<Params><versioncode>" + local + "</versioncode></Params>");
                Assert.Equal(local, Call("getVersionCode", configPath, local));
                // A missing remote file gives back the local version unchanged, so no prompt
                // appears.
                Assert.Equal(local, Call("getVersionCode", Path.Combine(dir, "absent.xml"), local));
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void ShippedConfigSkipsTheCheck()
        {
            // The shipped config yields an empty url, which means the check is skipped.
            Assert.Equal("", Call("getProgramUrl", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.xml"), "configurl"));
        }
    }
}
