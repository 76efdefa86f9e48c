# make             builds the program, the stand-ins in stubs/ and the tests
# make test        builds, then runs every test under Xvfb
# make run         starts the news service stand-in and the program, on $DISPLAY
# make run-native  the same, reading aloud through the native reader stand-in
SHELL = /bin/bash
.SHELLFLAGS = -o pipefail -c
CONFIG = Release
APP = src/bin/$(CONFIG)/net48
SERVER = stubs/NewsServer/bin/$(CONFIG)/net48/NewsServer.exe
TESTS = tests/Headlines.Tests/bin/$(CONFIG)/net48
XUNIT = $(or $(NUGET_PACKAGES),$(HOME)/.nuget/packages)/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe
PORT = 8750

build:
	dotnet build tests/Headlines.Tests -c $(CONFIG)
	cp stubs/CallUpHttp/bin/$(CONFIG)/net48/CallUpHttp.exe $(APP)/
	mkdir -p stubs/YamTalker/bin
	gcc -shared -fPIC -o stubs/YamTalker/bin/libYamTalker.so stubs/YamTalker/YamTalker.c

# The tests run with a HOME of their own, so they never touch the user's registry. The last line
# sums up the run, and is missing when the run broke off.
test: build
	HOME=$$(mktemp -d) xvfb-run -a mono $(XUNIT) $(TESTS)/Headlines.Tests.dll -noshadow | tee $(TESTS)/results.txt
	@awk '/Total:/ { gsub(",", ""); print $$3 - $$7 - $$9 " passed, " $$5 + $$7 " failed, " $$9 " skipped"; found = 1 } \
	    END { exit !found }' $(TESTS)/results.txt

run: build
	mono $(SERVER) stubs/NewsServer/data $(PORT) & server=$$!; \
	cd $(APP) && http_proxy=http://127.0.0.1:$(PORT) LD_LIBRARY_PATH=$(LIBRARY) mono Headlines.exe; \
	kill $$server

run-native:
	$(MAKE) run LIBRARY=$(CURDIR)/stubs/YamTalker/bin

.PHONY: build test run run-native
