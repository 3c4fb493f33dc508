#!/bin/sh
# Makes the HTTPS certificate of Mono's HttpListener for a loopback port (https.sh PORT) and has Mono
# trust it. Every port gets the same certificate (CN=127.0.0.1), made once: Mono's trust store keeps
# one certificate per subject.
set -e
dir="$HOME/.config/.mono/httplistener"
mkdir -p "$dir"
if [ ! -f "$dir/127.0.0.1.pem" ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -keyout "$dir/127.0.0.1.key" -out "$dir/127.0.0.1.pem" \
    -days 3650 -subj "/CN=127.0.0.1" 2>/dev/null
fi
openssl x509 -in "$dir/127.0.0.1.pem" -outform DER -out "$dir/$1.cer"
openssl rsa -in "$dir/127.0.0.1.key" -outform PVK -pvk-none -out "$dir/$1.pvk" 2>/dev/null
cert-sync --user "$dir/127.0.0.1.pem" >/dev/null
