#!/bin/sh
# Printer stand-in for the label printer: Debian's CUPS with printer-driver-cups-pdf.
# Starts cupsd if it is not running and adds the queue "StickerPDF" (cups-pdf backend and PPD),
# enabled and accepting jobs. Every job printed there is written as a PDF file to
# /var/spool/cups-pdf/USER (USER is the user who printed, e.g. /var/spool/cups-pdf/root),
# named job_N-TITLE.pdf. Run as root; running it again changes nothing.
set -e
QUEUE=StickerPDF
CONF=/etc/cups/cups-pdf.conf

sed -i -e 's|^#\?Out .*|Out /var/spool/cups-pdf/${USER}|' -e 's|^#\?Label .*|Label 1|' "$CONF"

if ! pgrep -x cupsd >/dev/null; then
    cupsd
fi
i=0
until lpstat -r 2>/dev/null | grep -q "is running"; do
    i=$((i + 1)); [ $i -le 50 ] || { echo "cupsd did not start" >&2; exit 1; }
    sleep 0.2
done

if ! lpstat -p "$QUEUE" >/dev/null 2>&1; then
    lpadmin -p "$QUEUE" -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
fi
cupsenable "$QUEUE"
cupsaccept "$QUEUE"
echo "Printer $QUEUE ready; PDFs land in /var/spool/cups-pdf/$(id -un)/"
