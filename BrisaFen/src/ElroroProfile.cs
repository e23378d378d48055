/*
 * Reads named profiles, each a base path plus a display name, from the current user's registry,
 * and tracks which profile is selected by its index in the loaded list.
 */
using Microsoft.Win32;
using System.Collections.Generic;
using System.Linq;

namespace BrisaFen
{
    public class ElroroProfile
    {   
        public string BasePath { get; set; }

        public string ProfileName { get; set; }

        public override string ToString()
        {
            return ProfileName;
        }
    }
    public class ElroroProfiles : List<ElroroProfile> 
    {
        public int CurSelId { get; private set; } = 0;

        /// <summary>
        /// Returns null when CurSelId is past the end, e.g. Count 2 with CurSelId 2. The index
        /// counts only loaded entries, so skipped subkeys shift the positions.
        /// </summary>
        public ElroroProfile CurSelProfile
        {
            get {
                if (Count - 1 < CurSelId || CurSelId > Count - 1)
                    return null;
                return this[CurSelId]; 
            }
        }
        
        public  void Load()
        {
            using RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\Elroro\xpki\Profiles\");
            if (rk == null)
                return;
            // CurSel defaults to 0 when the value is absent; the cast requires a DWORD value.
            CurSelId = (int)rk.GetValue("CurSel", 0);
            rk.GetSubKeyNames().ToList().ForEach((z) =>
            {
                using RegistryKey p = rk.OpenSubKey(z);
                ElroroProfile profile = new ElroroProfile()
                {
                    BasePath = p?.GetValue("BasePath")?.ToString(),
                    ProfileName = p?.GetValue("ProfileName")?.ToString()
                };
                // Subkeys missing either value are skipped; Load appends to the list, so calling
                // it twice duplicates entries.
                if (string.IsNullOrEmpty(profile.BasePath) || string.IsNullOrEmpty(profile.ProfileName))
                    return;
                Add(profile);
                
            });
        }
    }
}
