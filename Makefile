export LANG=C.UTF-8
LIB=AlleNex.Utility/bin/AlleNex.Utility.dll
SITE=AlleNex/bin/AlleNex.dll
DB=AlleNex/App_Data/AlleNex.db

all: $(LIB) $(SITE)

$(LIB): AlleNex.Utility/src/*.cs stubs/VisualBasic.cs
	mkdir -p $(@D)
	mcs -t:library -out:$@ $^

$(SITE): AlleNex/src/*.cs stubs/OleDb.cs
	mkdir -p $(@D)
	mcs -t:library -nowarn:436 -out:$@ -r:System.Web,System.Data,System.Configuration,Mono.Data.Sqlite $^

deps:
	apt-get install -y mono-complete opencc mono-fastcgi-server4 nginx-light sqlite3 curl

$(DB):
	mkdir -p $(@D)
	cp stubs/AlleNex.db $@

start: all $(DB)
	fastcgi-mono-server4 /applications=/:$(CURDIR)/AlleNex /socket=tcp:127.0.0.1:9000 & nginx -p $(CURDIR)/ -c nginx.conf -g 'daemon off;'

test: all
	sh test.sh
