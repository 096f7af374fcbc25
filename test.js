/* Runs both parts through npm start, with Mono's registry in a new HOME. */
const test = require('node:test');
const { equal, ok } = require('assert');
const fs = require('fs');
const start = (args) => require('child_process').execSync(`npm start -s -- ${args}`, { encoding: 'utf8' });
const dir = `${process.env.HOME = fs.mkdtempSync('/tmp/')}/.mono/registry/CurrentUser/software/classes/local settings/software/microsoft/windows/currentversion/traynotify`;

test('notify', () => {
    equal(start('notify win10 Hi Bye') + start('notify win7 Hi'), 'null\n'.repeat(5));
});

test('tray', () => {
    const streams = Buffer.alloc(3300);
    streams.write('/n/O', 20, 'utf16le');
    streams.write('/a/B', 1660, 'utf16le');
    fs.mkdirSync(dir, { recursive: true });
    fs.writeFileSync(`${dir}/values.xml`, `<values><value name="IconStreams" type="bytearray">${streams.toString('base64')}</value></values>`);
    equal(start('tray /a/B'), 'null\n');
    streams[548] = 2;
    ok(fs.readFileSync(`${dir}/values.xml`, 'utf8').includes(streams.toString('base64')));
});
