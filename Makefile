# Builds the glue library, the stand-in renderer (stubs/webkitgtk) and the C# library.
#   make test      builds everything and runs the tests (under Xvfb where no display is set)
#   make example   builds everything and runs the example on example/page.html
CFLAGS = -O2 -g -fPIC -Wall $(shell pkg-config --cflags gtk+-3.0)
LIBS = $(shell pkg-config --libs gtk+-3.0)
X = $(if $(DISPLAY),,xvfb-run -a)

all: native/libwebkitgtk-3.0.so native/libwebkitgtksharpglue-1.10.2.so
	dotnet build webkitgtk-sharp.csproj -c Release

native/libwebkitgtk-3.0.so: $(wildcard stubs/webkitgtk/*.c stubs/webkitgtk/*.h)
	mkdir -p native
	gcc $(CFLAGS) -shared -o $@ $(wildcard stubs/webkitgtk/*.c) $(LIBS)

native/libwebkitgtksharpglue-1.10.2.so: glue/glue.c stubs/webkitgtk/webkitgtk.h
	mkdir -p native
	gcc $(CFLAGS) -shared -o $@ glue/glue.c $(LIBS)

test: all
	LD_LIBRARY_PATH=$(CURDIR)/native $(X) dotnet test tests/webkitgtk-sharp.Tests.csproj -c Release

example: all
	dotnet build example/example.csproj -c Release
	$(X) mono example/bin/Release/net48/example.exe example/page.html

clean:
	rm -rf native bin obj tests/bin tests/obj example/bin example/obj

.PHONY: all test example clean
