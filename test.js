/* Runs both parts, with Mono's registry in a new HOME. */
const { equal, ok } = require('assert');
const fs = require('fs');
const start = (args) => String(require('child_process').execSync('npm start -s -- ' + args));
const dir = `${process.env.HOME = fs.mkdtempSync('/tmp/')}/.mono/registry/CurrentUser/software/classes/local settings/software/microsoft/windows/currentversion/traynotify`;
equal(start('notify win10 Hi'), 'null\nnull\n');

// The record of /a/B, and an empty one.
const streams = Buffer.alloc(2200);
streams.write('/n/O', 20, 'utf16le');
fs.mkdirSync(dir, { recursive: true });
fs.writeFileSync(dir + '/values.xml', `<values><value name="IconStreams" type="bytearray">${streams.toString('base64')}</value></values>`);
equal(start('tray /a/B'), 'null\n');
streams[548] = 2;
ok(fs.readFileSync(dir + '/values.xml', 'utf8').includes(streams.toString('base64')));
