#!/bin/sh
# Registers a crypto profile for the xpki1.dll stand-in where BrisaFen.ElroroProfiles reads it:
# HKCU\Software\Elroro\xpki\Profiles\<name> with ProfileName and BasePath, in mono's registry.
# Usage: stubs/xpki/register-profile.sh [name [folder]]   (default: Sample, the sample folder here)
set -e
name=${1:-Sample}
dir=$(cd "${2:-$(dirname "$0")/sample}" && pwd)
csharp -e "using (var k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@\"Software\\Elroro\\xpki\\Profiles\\$name\")) { k.SetValue(\"ProfileName\", @\"$name\"); k.SetValue(\"BasePath\", @\"$dir\"); }"
echo "Profile $name: $dir"
