#!/usr/bin/env bash
# Serves the site as the README does, requests eLeaveChecking.aspx and checks that the grid shows
# EmpNo, Name and only the leave types in MainDetails (Web.config: VL,SL,SPL,EMLL), each 60px wide.
cd "$(dirname "$0")"
fastcgi-mono-server4 --socket=tcp:127.0.0.1:9000 --applications=/:$PWD > /tmp/eleave-fastcgi.log 2>&1 &
nginx -p $PWD/ -c nginx.conf &
trap 'kill %1 %2' EXIT
for i in $(seq 60); do page=$(curl -sf http://127.0.0.1:8080/eLeaveChecking.aspx) && break; sleep 1; done
w='style="width:60px;"'
header="<th scope=\"col\">EmpNo</th><th scope=\"col\">Name</th><th scope=\"col\" $w>VL</th><th scope=\"col\" $w>SL</th><th scope=\"col\" $w>SPL</th><th scope=\"col\" $w>EMLL</th>"
row="<td>E001</td><td>Alice Tan</td><td $w>11</td><td $w>12</td><td $w>15</td><td $w>16</td>"
page=${page//$'\t'/}
if grep -qxF "$header" <<< "$page" && grep -qxF "$row" <<< "$page" && ! grep -qE '>(ML|PL|MCW|13|14|17)<' <<< "$page"
then echo "1 passed, 0 failed"
else echo "$page"; cat /tmp/eleave-fastcgi.log; echo "0 passed, 1 failed"; exit 1
fi
