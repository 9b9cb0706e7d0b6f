#!/usr/bin/env bash
# ./run.sh test   builds the solution and runs the tests.
# ./run.sh        builds the program and starts it (a spreadsheet program, gnumeric, too).
# Either way it first installs the Debian packages that are missing, builds, and then, for as
# long as it runs, starts Xvfb on :99 where there is no display, and the SQL Server stand-in
# (stubs/SqlServer) on the port that src/App.config names.
set -euo pipefail
cd "$(dirname "$0")"
paquetes="mono-devel libmono-system-windows-forms4.0-cil xvfb xdg-utils"
# The program also wants a spreadsheet program to open the lists it sends to Excel.
[ "${1:-}" = test ] || paquetes="$paquetes gnumeric"
if ! dpkg -s $paquetes >/dev/null 2>&1; then
	apt-get update -qq
	DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends $paquetes >/dev/null
fi
pids=""
trap 'kill $pids 2>/dev/null || true' EXIT
if [ -z "${DISPLAY:-}" ]; then
	if [ ! -S /tmp/.X11-unix/X99 ]; then
		Xvfb :99 -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 & pids="$pids $!"
		sleep 1
	fi
	export DISPLAY=:99
fi
dotnet build
puerto=1433   # the port that BaseDatos in src/App.config names
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll $puerto & pids="$pids $!"
for i in $(seq 150); do
	(exec 3<>/dev/tcp/localhost/$puerto) 2>/dev/null && break
	sleep 0.2
done
if [ "${1:-}" = test ]; then
	dotnet test --no-build
else
	mono src/bin/Debug/net48/Materias_VecesImpartidasxProfesor.exe
fi
