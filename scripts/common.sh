# Shared by test.sh and start.sh: what the runs need from Debian and NuGet, and the build.
export ALSA_CONFIG_PATH="/usr/share/alsa/alsa.conf:$PWD/stubs/Sound/asound.conf"
install_missing() {
  local need=()
  command -v mono >/dev/null || need+=(mono-complete)
  [ -e /usr/lib/libgdiplus.so ] || [ -e /usr/lib/libgdiplus.so.0 ] || ls /usr/lib/*/libgdiplus.so* >/dev/null 2>&1 || need+=(libgdiplus)
  command -v xvfb-run >/dev/null || need+=(xvfb)
  command -v xauth >/dev/null || need+=(xauth)
  [ -e /usr/share/alsa/alsa.conf ] || need+=(libasound2-data)
  command -v gcc >/dev/null || need+=(gcc)
  command -v cupsd >/dev/null || need+=(cups)
  [ -e /usr/lib/cups/backend/cups-pdf ] || need+=(printer-driver-cups-pdf)
  command -v pdftotext >/dev/null || need+=(poppler-utils)
  command -v sqlite3 >/dev/null || need+=(sqlite3)
  if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null || return 1
  fi
}

# The standard printer: CUPS with the cups-pdf queue PDF, its PDFs in ~/PDF.
start_printers() {
  lpstat -r 2>/dev/null | grep -qx "scheduler is running" || { cupsd || /usr/sbin/cupsd; sleep 1; }
  lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd -E 2>/dev/null
  lpstat -p PDF >/dev/null 2>&1
}

nuget_packages() {
  dotnet nuget locals global-packages -l | sed 's/^global-packages: //'
}

build() {
  dotnet build Zaldaro.slnx -nologo -v q 2>&1 | grep -E "error|Build succeeded" | sort -u
  [ "${PIPESTATUS[0]}" -eq 0 ]
}
