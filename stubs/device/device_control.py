# Stand-in for the device's device_control web service's own effect (restart_device, restart_network,
# shutdown_device): the responder answers them like any call; this notes each request, with the user
# whose token came with it, in $FENVEVO_DEVICE_DIR/device_control.log (the stand-in does not go down).
import os, time

OPS = ("restart_device", "restart_network", "shutdown_device")


def note(op, user):
    with open(os.path.join(os.environ.get("FENVEVO_DEVICE_DIR", "/tmp/fenvevo-device"), "device_control.log"), "a") as log:
        log.write("%s %s requested by %s\n" % (time.strftime("%Y-%m-%d %H:%M:%S"), op, user or "no login"))
