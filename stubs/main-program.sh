#!/bin/sh
# Stand-in for the main program that the updater starts when it ends or is cancelled; that program is not in this project.
# Placed beside Update.exe under the file name that Form1.cs starts; it only logs that it started.
echo "main program started $(date)" >> "$(dirname "$0")/main-program.log"
