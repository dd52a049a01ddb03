#!/bin/bash
# Builds and starts the site on a fresh database, then runs the tests against it.
set -e
cd "$(dirname "$0")/.."
# the tests read the captcha with tesseract and drive Debian's headless Chromium where a browser is needed
command -v tesseract >/dev/null && command -v chromedriver >/dev/null \
  || { apt-get update -qq; DEBIAN_FRONTEND=noninteractive apt-get install -y -qq tesseract-ocr chromium chromium-driver >/dev/null; }
bash scripts/start.sh --fresh
dotnet test tests/school.Web.Tests -nologo
