# Stand-in for the device's job-table controls (023's SNMP job operators), used by device_mib.py on each
# set: a table lock (kmJobStatusTableLock, kmJobLogTableLock, kmTimerJobListLock) set to "lock" reads
# back "L", anything else (the unlock) "U"; kmJobCancel set to a job's cancel id removes that job's row
# from its job list (print, send, store, timer) and lowers the list's count. Each is noted in jobs.log.
import os, time

JOB = (1, 3, 6, 1, 4, 1, 1347, 99, 30)
LOCKS = (32, 33, 34)
CANCEL = 30
# per job list: its cancel id column, its columns (first, last) and its count
LISTS = [(50, 49, 69, 5), (75, 74, 92, 6), (98, 97, 110, 7), (116, 115, 130, 8)]


def note(text):
    with open(os.path.join(os.environ.get("FENVEVO_DEVICE_DIR", "/tmp/fenvevo-device"), "jobs.log"), "a") as log:
        log.write("%s %s\n" % (time.strftime("%Y-%m-%d %H:%M:%S"), text))


def on_set(k, typ, value, values):
    """The value to keep for a set of k (a tuple OID), after its effect on the job tables."""
    if k[:len(JOB)] != JOB or len(k) not in (len(JOB) + 1, len(JOB) + 2):
        return typ, value
    column = k[len(JOB)]
    if column in LOCKS:
        locked = value.strip().lower() == "lock"
        note("%s table %d" % ("lock" if locked else "unlock", column))
        return "string", "L" if locked else "U"
    if column == CANCEL:
        for cancel_column, first, last, count in LISTS:
            rows = [r[-1] for r, v in values.items() if r[:len(JOB) + 1] == JOB + (cancel_column,) and v[1] == value]
            for row in rows:
                for c in range(first, last + 1):
                    values.pop(JOB + (c, row), None)
                n = JOB + (count, 1)
                values[n] = ("integer", str(max(0, int(values.get(n, ("", "1"))[1]) - 1)))
                note("cancel job (cancel id %s, list %d row %d)" % (value, count, row))
    return typ, value
