#!/bin/bash
# Starts run.sh, calls both operations over SOAP and checks the columns and CustomerIDs replied.
cd "$(dirname "$0")"
setsid ./run.sh > run.log 2>&1 &
trap 'kill -- -$!' EXIT
for i in {1..60}; do curl -sf localhost:8080/Service1.svc > /dev/null && break; sleep 1; done
passed=0 failed=0
check() {
    got=$(curl -s localhost:8080/Service1.svc -H 'Content-Type: text/xml' -H "SOAPAction: \"http://tempuri.org/IService1/$1\"" \
        -d "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><$1 xmlns=\"http://tempuri.org/\">$2</$1></s:Body></s:Envelope>" |
        grep -o -e 'name="CustomerID"' -e '<CustomerID>[^<]*' | sed 's/.*>//; s/name=.*/columns/' | xargs)
    if [ "$got" == "$3" ]; then ((passed++)); else ((failed++)); echo "FAIL $1 $2: got '$got'"; fi
}
check GetSimpleData "" "columns ALFKI ANATR ANTON"
check GetAdditionalData "<value>ANATR</value>" "columns ANATR"
check GetAdditionalData "<value>NONE</value>" "columns"
echo "$passed passed, $failed failed"
((failed == 0))
