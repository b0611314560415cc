// Runs the console's page scripts outside a browser: a jsdom page loads jQuery and jQuery UI (from the folder
// named first), then each file named after it in turn (a .js file is run, any other is put into the page as the
// dialog loader puts a loaded form), then evaluates the expression read from standard input and prints its value.
const { JSDOM, VirtualConsole } = require('jsdom');
const fs = require('fs');
const [, , libs, ...files] = process.argv;
const virtualConsole = new VirtualConsole().sendTo(console, { omitJSDOMErrors: true });
const window = new JSDOM('<!DOCTYPE html><body><div id="DialogLoader"></div></body>', { runScripts: 'dangerously', virtualConsole }).window;
for (const lib of ['jquery.min.js', 'jquery-ui.min.js']) window.eval(fs.readFileSync(libs + '/' + lib, 'utf8'));
for (const file of files) {
  const text = fs.readFileSync(file, 'utf8');
  if (file.endsWith('.js')) window.eval(text);
  else window.$('#DialogLoader').html(text);
}
console.log(String(window.eval(fs.readFileSync(0, 'utf8'))));
