"""Sets appSettings values in a .NET configuration file: set-appsettings.py FILE KEY=VALUE ...

Used by start.sh and test.sh to point the program at this machine's stand-ins. An existing key
gets the new value; a missing one is added to <appSettings>, which is created where needed.
"""
import re
import sys

path = sys.argv[1]
text = open(path, encoding='utf-8-sig').read()
for pair in sys.argv[2:]:
    key, value = pair.split('=', 1)
    add = '<add key="%s" value="%s" />' % (key, value)
    text, found = re.subn(r'<add key="%s" value="[^"]*"\s*/>' % re.escape(key), lambda m: add, text)
    if not found:
        if '<appSettings>' not in text:
            text = re.sub(r'(<configuration[^>]*>)', r'\1\n  <appSettings>\n  </appSettings>', text, count=1)
        text = text.replace('<appSettings>', '<appSettings>\n    ' + add, 1)
open(path, 'w', encoding='utf-8').write(text)
