#!/usr/bin/env bash
# Starts the app: the data stand-in on 127.0.0.1, the data setting pointing at it, and the device on
# the app's launcher. Usage: ./iniciar.sh [app-data folder]   (a fresh folder when none is given)
set -euo pipefail
cd "$(dirname "$0")"
pasta="${1:-$(mktemp -d -t copadobrasil-app-XXXXXX)}"
porta=$(python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
python3 -m http.server --bind 127.0.0.1 --directory stubs/dados "$porta" >/dev/null 2>&1 &
servidor=$!
trap 'kill $servidor 2>/dev/null' EXIT
until python3 -c "import socket; socket.create_connection(('127.0.0.1', $porta))" 2>/dev/null; do sleep 0.1; done
export COPADOBRASIL_DADOS_URL="http://127.0.0.1:$porta/json/data/"
echo "app-data: $pasta" >&2
dotnet run --project stubs/Device -- "$pasta"
