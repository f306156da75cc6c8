#!/bin/bash
# Starts the outside-systems stand-in (services.py, see its header) in the background unless something already
# answers on its port, and waits until it answers.   Usage: start.sh [start|stop|status]
# Env: SERVICES_PORT (18080), SERVICES_LOG (<repo>/.run/services.log), SERVICES_ARGS (more services.py options),
# SERVICES_PIDFILE (<repo>/.run/services.pid; <repo>/.run/services-<port>.pid for another port).
# The server's own output goes to <repo>/.run/services.out.
set -u
HERE="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
REPO="$(cd "$HERE/../.." && pwd)"
RUN="$REPO/.run"
PORT="${SERVICES_PORT:-18080}"
LOG="${SERVICES_LOG:-$RUN/services.log}"
if [ "$PORT" = 18080 ]; then PIDFILE="${SERVICES_PIDFILE:-$RUN/services.pid}"
else PIDFILE="${SERVICES_PIDFILE:-$RUN/services-$PORT.pid}"; fi

answers() { (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; }
ours() { [ -f "$PIDFILE" ] && pid="$(cat "$PIDFILE")" && [ -n "$pid" ] && grep -q services.py "/proc/$pid/cmdline" 2>/dev/null; }

case "${1:-start}" in
start)
    if answers; then echo "services stand-in: something already answers on 127.0.0.1:$PORT"; exit 0; fi
    mkdir -p "$RUN"
    # shellcheck disable=SC2086
    nohup /usr/bin/python3 "$HERE/services.py" --port "$PORT" --log "$LOG" ${SERVICES_ARGS:-} \
        >>"$RUN/services.out" 2>&1 </dev/null &
    echo $! >"$PIDFILE"
    for _ in $(seq 1 100); do
        if answers; then echo "services stand-in: started, pid $(cat "$PIDFILE"), port $PORT, log $LOG"; exit 0; fi
        kill -0 "$(cat "$PIDFILE")" 2>/dev/null || break
        sleep 0.1
    done
    echo "services stand-in: did not come up; see $RUN/services.out" >&2
    tail -5 "$RUN/services.out" >&2
    exit 1 ;;
stop)
    if ours; then
        kill "$pid"
        for _ in $(seq 1 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
        echo "services stand-in: stopped pid $pid"
    else
        echo "services stand-in: not running from $PIDFILE"
    fi
    rm -f "$PIDFILE" ;;
status)
    if ours; then echo "running, pid $pid, port $PORT"; elif answers; then echo "port $PORT answers (not started here)"; else echo "not running"; exit 1; fi ;;
*)
    echo "usage: $0 [start|stop|status]" >&2; exit 2 ;;
esac
