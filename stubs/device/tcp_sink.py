#!/usr/bin/env python3
# Stand-in for the device's raw printing port (TCP 9100, PRESCRIBE "!R! ...;EXIT;" and PJL):
# keeps every byte it receives, appended to $FENVEVO_DEVICE_DIR/tcp9100.log; answers only the firmware
# download (firmware.py); applies the virtual mailbox commands (vmb.py).
import os, socketserver
import firmware
import vmb

STATE_DIR = os.environ.get("FENVEVO_DEVICE_DIR", "/tmp/fenvevo-device")


class Sink(socketserver.BaseRequestHandler):
    def handle(self):
        self.request.settimeout(30)
        firmware.connected(self.request)
        with open(os.path.join(STATE_DIR, "tcp9100.log"), "ab") as log:
            try:
                while True:
                    data = self.request.recv(65536)
                    if not data:
                        break
                    log.write(data)
                    firmware.received(data)
                    vmb.received(data)
                    log.flush()
            except OSError:
                pass


if __name__ == "__main__":
    os.makedirs(STATE_DIR, exist_ok=True)
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    socketserver.ThreadingTCPServer(("127.0.0.1", 9100), Sink).serve_forever()
