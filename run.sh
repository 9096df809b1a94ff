#!/usr/bin/env bash
# Builds, starts the weather service replacement on a loopback port, starts the host pointed at it
# with the options given (--gps LAT,LON, --free, --data DIR), and stops the service when the host ends.
set -e
cd "$(dirname "$0")"
dotnet build host -nologo -v q >&2
dotnet build stubs/WeatherService -nologo -v q >&2
port=$((20000 + RANDOM % 20000))
dotnet stubs/WeatherService/bin/Debug/net10.0/WeatherService.dll --port "$port" >&2 &
service=$!
trap 'kill $service 2>/dev/null' EXIT
for i in $(seq 100); do (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.1; done
dotnet host/bin/Debug/net10.0/host.dll --weather-url "http://127.0.0.1:$port/" "$@"
