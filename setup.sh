#!/bin/bash
# Installs dependencies, starts PostgreSQL and prepares the planlic database. Idempotent.
set -euo pipefail
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive

missing=()
for p in mono-complete postgresql mono-fastcgi-server4 nginx-light; do
  dpkg -s "$p" >/dev/null 2>&1 || missing+=("$p")
done
if [ ${#missing[@]} -gt 0 ]; then
  apt-get update -qq
  apt-get install -y -qq "${missing[@]}" >/dev/null
fi

if ! pg_isready -q -h 127.0.0.1; then
  pg_ctlcluster 15 main start
  for _ in $(seq 30); do pg_isready -q -h 127.0.0.1 && break; sleep 1; done
  pg_isready -q -h 127.0.0.1
fi

pg() { runuser -u postgres -- psql -qtA -v ON_ERROR_STOP=1 "$@"; }
[ "$(pg -c "SELECT 1 FROM pg_roles WHERE rolname='planlic'")" = 1 ] ||
  pg -c "CREATE ROLE planlic LOGIN PASSWORD 'planlic'"
[ "$(pg -c "SELECT 1 FROM pg_database WHERE datname='planlic'")" = 1 ] ||
  pg -c "CREATE DATABASE planlic OWNER planlic"

export PGPASSWORD=planlic
db=(psql -h 127.0.0.1 -U planlic -d planlic -v ON_ERROR_STOP=1 -q)
[ -n "$("${db[@]}" -tA -c "SELECT to_regclass('public.parametro')")" ] ||
  "${db[@]}" -f db/schema.sql
