XVFB = xvfb-run -a -s "-screen 0 1280x1024x24 -dpi 96"

all:
	xbuild /nologo /v:minimal tests/DORLERIO.eForm.ImageView.Tests.csproj
	xbuild /nologo /v:minimal example/ImageViewHost.csproj

test: all
	$(XVFB) nunit-console -nologo -noshadow bin/DORLERIO.eForm.ImageView.Tests.dll

.PHONY: all test
