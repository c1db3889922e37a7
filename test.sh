#!/usr/bin/env bash
# Tests the portfolio navigator through real requests to the site that run.sh serves.
set -u
cd "$(dirname "$0")"
bash run.sh > /dev/null & server=$!
trap 'kill $server; wait' EXIT
base=http://127.0.0.1:8080
log=src/App_Data/Error.log
for i in $(seq 60); do curl -sf -o /dev/null "$base/HoldingPortfolio.aspx" && break; sleep 1; done
passed=0 failed=0
check() { # name, got, wanted
    if [ "$2" = "$3" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL $1: got '$2', wanted '$3'"; fi
}
# click PAGE BUTTON POSTQUERY [GETQUERY]: posts the page's state with BUTTON clicked, prints the status and Location
click() {
    local html
    html=$(curl -s "$base/$1${4-$3}")
    field() { printf '%s' "$html" | grep -o "name=\"$1\"[^>]*value=\"[^\"]*\"" | sed 's/.*value="//; s/"$//'; }
    curl -s -o /dev/null -w '%{http_code} %{redirect_url}' --data-urlencode "__VIEWSTATE=$(field __VIEWSTATE)" \
        --data-urlencode "__EVENTVALIDATION=$(field __EVENTVALIDATION)" \
        --data-urlencode "$(printf '%s' "$html" | grep -o "[^\"]*\$$2\"" | tr -d '"')=x" "$base/$1$3"
}

for page in HoldingPortfolio TodaysPortfolio CombinedPortfolio; do
    html=$(curl -s "$base/$page.aspx")
    check "$page shows the navigator" "$(for part in '_tblMenu"' '_PFHoling"><input[^>]*value="Holding Portfolio"' \
        '_PFToday"><input[^>]*value="Today&#39;s Portfolio"' '_PFCombined"><input[^>]*value="Combined Portfolio"'; do
        printf '%s' "$html" | grep -c "$part"; done | tr -d '\n')" 1111
done
check "holdings keeps MenuId and FromSL only" "$(click TodaysPortfolio.aspx lnkHoldingPortfolio '?MenuId=5&FromSL=1&x=2')" "302 $base/HoldingPortfolio.aspx?MenuId=5&FromSL=1"
check "holdings with no query" "$(click TodaysPortfolio.aspx lnkHoldingPortfolio '')" "302 $base/HoldingPortfolio.aspx"
check "today's keeps FromSL alone" "$(click HoldingPortfolio.aspx lnkTodaysPortfolio '?FromSL=1')" "302 $base/TodaysPortfolio.aspx?FromSL=1"
check "combined keeps MenuId alone" "$(click HoldingPortfolio.aspx lnkCombinedPortfolio '?MenuId=5')" "302 $base/CombinedPortfolio.aspx?MenuId=5"
rm -f "$log"
check "a failed click stays on the page" "$(click HoldingPortfolio.aspx lnkCombinedPortfolio '?MenuId=%3Cscript%3E' '')" "200 "
check "a failed click is logged" "$(grep -c 'PortfolioNavigator.ascx lnkCombinedPortfolio_Click: System.Web.HttpRequestValidationException' "$log")" 1

echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
