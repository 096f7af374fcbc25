/* Calls a part as the host app does. */
const [name, arg, ...texts] = process.argv.slice(2);
const invoke = require('edge-js').func({ assemblyFile: `${name}.dll`, typeName: 'Startup' });
if (name == 'tray') {
    console.log(invoke(arg, true));
} else {
    const notify = invoke(arg == 'win10', true);
    for (const text of [...texts, null]) console.log(notify(text, true));
}
