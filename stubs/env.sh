# Stand-in for what Windows and the product's installer set up before the program runs; sourced by
# stubs/start and stubs/test. EM_STANDIN names the folder of the stand-in installation (default
# ~/.em-standin; an absolute path in lower case). When the installation or the program's stored
# program files are not there yet, stubs/standin/layout lays them out.
#
#   EM_STANDIN=/tmp/x . stubs/env.sh
_em_stubs=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
export EM_STANDIN=${EM_STANDIN:-$HOME/.em-standin}
_em_store=$(dirname "$_em_stubs")/Torleren.EnvironmentManager/bin/Debug/net48/StoredProgramFiles
if [ ! -f "$EM_STANDIN/v730/config/torleren.ini" ] || [ ! -d "$_em_store" ]; then
    "$_em_stubs/standin/layout" "$EM_STANDIN" "$_em_store" || return 1
fi

# Windows' own variables; CommonProgramFiles(x86) and ProgramFiles(x86) stay unset (a 32-bit Windows).
export windir="$EM_STANDIN/windows"
export SYSTEMROOT="$EM_STANDIN/windows"
export HOMEDRIVE="$EM_STANDIN"
export CommonProgramFiles="$EM_STANDIN/commonfiles"
export computername=${computername:-$(hostname)}
# The user's profile (%APPDATA%, %LOCALAPPDATA%: the program's user settings), so that a new stand-in
# installation starts as a first start.
export XDG_CONFIG_HOME="$EM_STANDIN/profile/appdata"
export XDG_DATA_HOME="$EM_STANDIN/profile/localappdata"

# Mono: backslashes in paths, and the machine registry of the stand-in installation.
export MONO_IOMAP=all
export MONO_REGISTRY_PATH="$EM_STANDIN/registry"

# The stand-in programs (stubs/programs): their log, and the folder of their windows.
export EM_STUB_LOG="$EM_STANDIN/stub.log"
export EM_STUB_WINDOWS="$EM_STANDIN/stubwindows"
export PATH="$_em_stubs/programs/bin:$PATH"

# The Windows API stand-ins (stubs/win32): kernel32 is found only when preloaded.
export LD_LIBRARY_PATH="$_em_stubs/win32${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
if [ -f "$_em_stubs/win32/libkernel32.so" ]; then
    export LD_PRELOAD="$_em_stubs/win32/libkernel32.so${LD_PRELOAD:+:$LD_PRELOAD}"
fi
unset _em_stubs _em_store
