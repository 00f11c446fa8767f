#!/usr/bin/env bash
# Runs the built launchers under mono as a user would, each from another folder. The error boxes
# need a display: run it under xvfb-run.
cd "$(dirname "$0")/.." || exit 1
root=$PWD/build/動画・音声変換.exe body=$PWD/build/アプリ本体
other=$(mktemp -d)
trap 'rm -rf "$other"' EXIT
passed=0 failed=0
check() { # $1: what is checked; the rest: the command that must succeed
    if "${@:2}"; then passed=$((passed + 1)); echo "ok: $1"; else failed=$((failed + 1)); echo "FAIL: $1"; fi
}
starts_runtime() { # the runtime's line names build/アプリ本体 as its working folder
    (cd "$other" && timeout 60 mono "$1") | grep -qxF "electron-runtime started in $body"
}
boxed() { # $1 still runs and shows a box captioned 動画・音声変換; it is then ended by its id
    (cd "$other" && exec mono "$1") & local pid=$! tries
    for tries in $(seq 120); do
        if xwininfo -root -tree | grep -qF '"動画・音声変換"'; then kill "$pid"; wait "$pid"; return 0; fi
        kill -0 "$pid" 2>/dev/null || return 1
        sleep 0.5
    done
    kill "$pid"; return 1
}
alone() { # $1 copied alone into a new folder, printing its new path
    local dir; dir=$(mktemp -d -p "$other"); cp "$1" "$dir/"; echo "$dir/$(basename "$1")"
}

check "root launcher ends in the runtime started in build/アプリ本体" starts_runtime "$root"
check "app-body launcher starts the runtime in its own folder" starts_runtime "$body/動画・音声変換.exe"

check "root launcher with no app body shows an error box" boxed "$(alone "$root")"
inner=$(alone "$body/動画・音声変換.exe")
check "app-body launcher with no runtime shows an error box" boxed "$inner"
echo "not a program" > "$(dirname "$inner")/electron-runtime.exe"
check "a runtime that can't be started ends in an error box" boxed "$inner"

echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
