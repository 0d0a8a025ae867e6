#!/bin/bash
# Starts the site as the README does and checks both jobs of the page with curl.
lighttpd -D -f lighttpd.conf &
trap 'kill $!; rm -f $jar' EXIT
url=http://localhost:8080
for i in $(seq 60); do curl -s -o /dev/null $url/patchapprove.aspx && break; sleep 1; done
passed=0 failed=0
check() { if grep -q "$2" <<< "$3"; then passed=$((passed+1)); else failed=$((failed+1)); echo "FAIL: $1"; fi; }

check "signed out is sent to login" "^302 .*/ExecutiveLogin.aspx$" "$(curl -s -o /dev/null -w '%{http_code} %{redirect_url}' $url/patchapprove.aspx)"
check "signed out page is not rendered" "^0$" "$(curl -s $url/patchapprove.aspx | grep -c hdfAppMode)"

jar=$(mktemp)
page=$(curl -s -L -c $jar -b $jar "$url/ExecutiveLogin.aspx?user=jane&data=ExecutiveUserName%3DJane%2520Doe%26ExecutiveUserID%3D7%26TokenRights%3Dall")
check "user name decoded" 'hdfUserName" value="Jane Doe"' "$page"
check "user id" 'hdfExecutive_id" value="7"' "$page"
check "rights" 'TokenRights" value="all"' "$page"
check "absent app mode is empty" 'hdfAppMode" />' "$page"
post=$(curl -s -b $jar $(sed -n 's/.*name="\(__[A-Z]*\)".*value="\([^"]*\)".*/--data-urlencode \1=\2/p' <<< "$page") --data-urlencode 'ctl00$hdfAppMode=edit' $url/patchapprove.aspx)
check "postback keeps posted values" 'hdfAppMode" value="edit"' "$post"

echo "$passed passed, $failed failed"
[ $failed = 0 ]
