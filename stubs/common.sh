# Sourced by the start and test scripts: places the stand-in main program and serves the stand-in update server.
stubs=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
# The main program's file name, as Form1.cs starts it.
main_name=$(sed -n 's|.*Process.Start(Application.StartupPath + "/\([^"]*\)").*|\1|p' "$stubs/../Update/Form1.cs" | head -n 1)

place_main() {
  cp "$stubs/main-program.sh" "$1/$main_name"
}

# Serves stubs/server on 127.0.0.1:8011 until the calling script exits.
start_server() {
  python3 -m http.server 8011 --bind 127.0.0.1 --directory "$stubs/server" >/dev/null 2>&1 &
  server=$!
  trap 'kill $server' EXIT
  until (exec 3<>/dev/tcp/127.0.0.1/8011) 2>/dev/null; do sleep 0.1; done
}
