p=0 f=0
t(){ if eval "$2" >/dev/null; then p=$((p+1)); else f=$((f+1)); echo FAIL: $1; fi; }
cs(){ csharp -r:AlleNex.Utility/bin/AlleNex.Utility.dll -r:AlleNex/bin/AlleNex.dll -e "$1" | tr -d '"{},' | xargs; }
t Simp2Trid '[ $(cs "AlleNex.Utility.StrConvert.Simp2Trid(\"简体中文\")") = 簡體中文 ]'
t Trid2Simp '[ $(cs "AlleNex.Utility.StrConvert.Trid2Simp(\"繁體中文\")") = 繁体中文 ]'
db=AlleNex/App_Data/AlleNex.db
rm -f $db
setsid make start >/dev/null 2>&1 &
u=http://127.0.0.1:8080/upgrade.aspx
for i in $(seq 60); do page=$(curl -sf $u) && break; sleep 1; done
post(){ curl -s $u $(echo "$page" | sed -n 's/.*name="\(__[A-Z]*\)".*value="\([^"]*\)".*/--data-urlencode \1=\2/p') -d submit=Upgrade | grep "id=\"$1\""; }
t readme 'echo "$page" | grep -z "id=\"readme\".*doupgrade(this);"'
t over 'post over'
t columns '[ $(sqlite3 $db "select aclass.sDir is null, onePage, atopic.sDir is null from aclass, atopic") = "1|0|1" ]'
sqlite3 $db "select writefile('/tmp/config',config) from aconfig" >/dev/null
t config '[ "$(cs "AlleNex.DAL.Serialize.BinDeserializeObject(System.IO.File.ReadAllBytes(\"/tmp/config\"))")" = "siteName AlleNex sExt htm remarkStatic false sDir html defaultFile default makeStatic false" ]'
t upgraded 'post upgraded'
kill -- -$!
echo $p passed, $f failed
[ $f = 0 ]
