/* Calls a part as a host app does: node start.js notify win10|win7 TEXT... | tray PATH */
const [name, arg, ...texts] = process.argv.slice(2);
const invoke = require('edge-js').func({ assemblyFile: `build/${name}.dll`, typeName: 'Startup' });
if (name == 'tray') {
    invoke(arg, (error, result) => console.log(result));
} else {
    const notify = invoke(arg == 'win10', true);
    for (const text of [...texts, null]) console.log(notify(text, true));
}
