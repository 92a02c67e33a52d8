#!/bin/bash
# Runs SPLoader in the stand-in for AutoCAD against a profile in a temporary Mono registry.
export HOME=$(mktemp -d)
passed=0 failed=0
check()
{
	k=Software/Autodesk/AutoCAD/$1/ACAD-9001:409
	r=$HOME/.mono/registry/CurrentUser/${k,,}/profiles
	mkdir -p $r/p$2
	echo "<values><value name=\"\" type=\"string\">P$2</value></values>" > $r/values.xml
	echo "<values><value name=\"IsPureAcadProfile\" type=\"int\">$2</value></values>" > $r/p$2/values.xml
	out=$(ACAD_PRODUCT_KEY=${k//\//\\} mono bin/acad.exe bin/SPLoader.dll SPLoader.SPLoader)
	[ "$out" = "$3" ] && ((++passed)) || { ((++failed)); echo "FAIL $1 $2: $out"; }
}
m="Loading $PWD/bin\\Quux.SincpacC3D"
check R18.1 0 "${m}2011.dll"
check R18.0 0 "${m}2010.dll"
check R17.2 0 "$m.dll"
check R18.1 1 $'\nSincpac-C3D Load cancelled - product appears to be running \'As Autocad\''
echo "$passed passed, $failed failed"
rm -rf "$HOME"
[ $failed = 0 ]
