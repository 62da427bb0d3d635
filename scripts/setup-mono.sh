#!/usr/bin/env bash
# Installs what a new Debian machine lacks to build, test and run the manager (Mono, Xvfb), then writes the
# .NET Framework 4.8 Release value into Mono's registry (kept in files), as the framework's installer does on
# Windows: the wizard checks it.
set -euo pipefail
need=""
for p in mono-complete xvfb xauth libgdiplus fonts-liberation; do
	dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
	apt-get update
	DEBIAN_FRONTEND=noninteractive apt-get install -y $need
fi
csharp -e 'Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32).CreateSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full").SetValue("Release", 528040);'
