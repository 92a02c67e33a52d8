#!/bin/sh
# Builds bin/acad.exe, the stand-in for AutoCAD, and bin/SPLoader.dll.
set -e
mkdir -p bin
mcs -out:bin/acad.exe stubs/AutoCAD.cs
mcs -t:library -r:bin/acad.exe -out:bin/SPLoader.dll src/SPLoader.cs
