all:
	mkdir -p site/bin
	mcs -t:library -r:System.Web -out:site/bin/patchapprove.dll src/*.cs
	cp src/*.aspx src/Site.master src/web.config stubs/ExecutiveLogin.aspx site/

test: all
	bash tests/run.sh

.PHONY: all test
