// The transformer the runtime bridge passes a canvas-mode program through, in its plainest working
// form: the program runs as written, so load gives back the code unchanged. Syntax errors are
// reported by the engine when the bridge runs the code.
var Transformer = {
    load: function (code) {
        return { code: code };
    }
};
