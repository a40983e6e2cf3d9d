#!/bin/bash
# Starts ./run.sh on a test port, checks each job with curl, then stops it.
cd "$(dirname "$0")/.."
export PORT=${TEST_PORT:-8090}
u=http://127.0.0.1:$PORT
./run.sh > run.log 2>&1 & server=$!
trap 'kill $server' EXIT
for i in $(seq 90); do curl -sf $u/Shopping/About > /dev/null && break; sleep 2; done
passed=0 failed=0
result() { if [ $1 == 0 ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $2"; fi; }
check() { grep -qzE -- "$2" <<< "$b"; result $? "$1"; } # the last answer, $b, matches a regular expression
same() { [ "$b" == "$2" ]; result $? "$1"; }
products() { grep -oE 'value="Product[0-9]+"' <<< "$b" | cut -d'"' -f2 | paste -sd,; }
row() { # index, quantity, delivery date
    echo "&Products.Index=$1&Products[$1].Description=Product$1&Products[$1].Quantity=$2&Products[$1].DeliveryDate=$3"
}
cells() { # a line a matrix cell: name=value, then its error
    sed 's/<td>/\n<td>/g' <<< "$b" | sed -nE 's/^<td>(M\S*) .*\.Value" type="text" value="([^"]*)" \/>( <span[^>]*>([^<]*)<\/span>)?.*/\1=\2 \4/p'
}
later=$(date -d +5days +%m/%d/%Y)

b=$(curl -s "$u/Shopping/Index?startFrom=26&ViewHint=json")
check "JSON page" '^\{"Products":\[\{"Code":26,"Description":"Product26","Price":10,"Discount":2\},\{"Code":27,[^}]*"Discount":0\},[^]]*"Code":50,[^]]*\],"LastKey":51,'
b=$(curl -s $u/)
check "price format and client view model" '10\.00\$.*var productsClientView = \{"Products":\[\{"Code":1,'
b=$(products)
same "first page" "$(seq -s, -f Product%g 1 25)"
b=$(curl -s "$u/?startFrom=26"); b=$(products)
same "next page" "$(seq -s, -f Product%g 26 50)"
b=$(curl -s $u/Shopping/Confirm -d "$(row 0 2 $later)$(row 3 1 $later)")
check "confirmation" 'value="Product0".*value="Product3".*var confirmModel = '
b=$(curl -s $u/Shopping/Confirm -d "PurchaseConfirmed=true$(row 0 2 $later)$(row 3 1 $later)")
check "confirmed" "<li>Product0: 2, delivered on $later</li>\s*<li>Product3: 1, delivered on $later</li>"
b=$(curl -s $u/Shopping/Confirm -d "PurchaseConfirmed=true$(row 0 '' $later)$(row 3 5 $later)$(row 5 1 $(date +%m/%d/%Y))")
check "missing quantity" 'name="Products\[0\]\.Quantity"[^<]*<span[^>]*>The Quantity field is required\.'
check "quantity over 4" 'name="Products\[3\]\.Quantity"[^<]*<span[^>]*>The field Quantity must be between 1 and 4\.'
check "delivery date too early" 'name="Products\[5\]\.DeliveryDate"[^<]*<span[^>]*>The field DeliveryDate must be at least '
b=$(curl -s -o /dev/null -w '%{http_code} %{redirect_url}' $u/Shopping/Confirm -d GoToList=true)
same "back to the list" "302 $u/"
b=$(curl -s $u/Shopping/About)
check "about" '<h2>About</h2>'
ones=$(for i in 0 1 2; do for j in 0 1 2; do echo "M[$i,$j]=1 "; done; done)
b=$(curl -s $u/Matrix/Index)
check "matrix" '<h2>Positive Matrix</h2>.*var MainModel = '
b=$(cells)
same "matrix cells" "$ones"
b=$(curl -s "$u/Matrix/Index?repeaters=true"); b=$(cells)
same "matrix with repeaters" "$ones"
form=$(v=(1 2 3 4 -5 6 7 8 x); for i in 0 1 2; do for j in 0 1 2; do echo -n "&Matrix[$i][$j].Name=M[$i,$j]&Matrix[$i][$j].Value=${v[i * 3 + j]}"; done; done)
b=$(curl -s $u/Matrix/Index -d "MatrixName=Positive Matrix$form"); b=$(cells)
same "matrix round trip" "M[0,0]=1 This is a fake server error
M[0,1]=2 
M[0,2]=3 
M[1,0]=4 
M[1,1]=-5 The field Value must be at least 0.
M[1,2]=6 
M[2,0]=7 
M[2,1]=8 
M[2,2]=x The value &#39;x&#39; is not valid for Value."
echo "$passed passed, $failed failed"
[ $failed == 0 ]
