#!/usr/bin/env bash
# Stand-in for KD Max's installer: registers its one argument as the "location" value of
# HKEY_CURRENT_USER\SOFTWARE\YFSoftware\kdmax_v6.0_pl\6.0\Ceramic in Mono's registry.
set -e
key=~/.mono/registry/CurrentUser/software/yfsoftware/kdmax_v6.0_pl/6.0/ceramic
mkdir -p "$key"
echo "<values><value name=\"location\" type=\"string\">$1</value></values>" > "$key/values.xml"
