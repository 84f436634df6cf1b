#!/bin/sh
# Setup step for the IIS Express stand-in (run after the build, as a user who may write Mono's
# registry, usually root): writes HKLM\SOFTWARE\Microsoft\IISExpress\10.0\InstallPath into Mono's file
# registry (${MONO_REGISTRY_PATH:-/etc/mono/registry}) pointing at the built stand-in folder (ending
# with "/", BravoZa appends "iisexpress.exe"; argument 1 overrides the folder), and links the
# browser stand-in where Mono's Process.Start looks for the URL BravoZa opens (see ./browser) in a
# folder on PATH (argument 2, default /usr/local/bin).
set -e
here=$(cd "$(dirname "$0")" && pwd)
out=${1:-$here/bin/Debug/net48}
key=${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/microsoft/iisexpress/10.0
mkdir -p "$key"
printf '<values>\n<value name="InstallPath"\ntype="string">%s/</value>\n</values>\n' "$out" > "$key/values.xml"
printf 'HKLM\\SOFTWARE\\Microsoft\\IISExpress\\10.0\\InstallPath = %s/\n' "$out"
bin=${2:-/usr/local/bin}
mkdir -p "$bin/http:/localhost:8080"
ln -sf "$here/browser" "$bin/http:/localhost:8080/cylenorDL110.aspx"
echo "Browser stand-in: $bin/http:/localhost:8080/cylenorDL110.aspx -> $here/browser"
