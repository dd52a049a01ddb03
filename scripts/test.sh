#!/bin/bash
# Builds and starts the site on a fresh database, then runs the tests against it.
set -e
cd "$(dirname "$0")/.."
command -v tesseract >/dev/null || { apt-get update -qq; DEBIAN_FRONTEND=noninteractive apt-get install -y -qq tesseract-ocr >/dev/null; }
bash scripts/start.sh --fresh
dotnet test tests/school.Web.Tests -nologo
