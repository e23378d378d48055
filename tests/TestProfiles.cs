using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BrisaFen;
using Microsoft.Win32;

namespace MDeposDoc.Tests
{
    /// <summary>
    /// Crypto profiles for the xpki1.dll stand-in made in a temporary folder and registered under
    /// HKCU\Software\Elroro\xpki\Profiles, where the program reads them; removed on Dispose.
    /// </summary>
    public sealed class TestProfiles : IDisposable
    {
        private readonly List<string> keys = new List<string>();

        public TestProfiles(string prefix)
        {
            Root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid().ToString("N"))).FullName;
        }

        public string Root { get; }

        /// <summary>A profile with its own certificate (local.pse) and the others (local.gdbm), one a line.</summary>
        public ElroroProfile Make(string name, string own, params string[] others)
        {
            var dir = Directory.CreateDirectory(Path.Combine(Root, name)).FullName;
            File.WriteAllText(Path.Combine(dir, "local.pse"), own + "\n");
            File.WriteAllLines(Path.Combine(dir, "local.gdbm"), others);
            var profileName = Path.GetFileName(Root) + name;
            var key = @"Software\Elroro\xpki\Profiles\" + profileName;
            using (var k = Registry.CurrentUser.CreateSubKey(key))
            {
                k.SetValue("ProfileName", profileName);
                k.SetValue("BasePath", dir);
            }
            keys.Add(key);
            Elroro.Profiles.Clear();
            Elroro.Profiles.Load();
            return Elroro.Profiles.Single(p => p.ProfileName == profileName);
        }

        public void Dispose()
        {
            keys.ForEach(k => Registry.CurrentUser.DeleteSubKeyTree(k, false));
            Elroro.Profiles.Clear();
            Elroro.Profiles.Load();
            Directory.Delete(Root, true);
        }
    }
}
