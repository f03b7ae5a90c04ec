// The canvas runtime the user's program runs in, in its plainest working form. The program is a
// script that reaches the robot through _Toy and the app through _Native. When the host starts it
// (_Canvas.load, then _Canvas.start from _Native.onLoaded) its startProgram function runs, and each
// event or callback the host posts calls the program's function of that name (onCollision(),
// onColor(color), onSensorData(data), onRollToDistanceFinished(), ...) if it has one.
var NativeAppBridge = {
    log: function (message) {
        _Native.onConsoleLog(String(message));
    }
};

var _Canvas = {
    sensorData: {},

    load: function () {
        _Native.onLoaded();
    },

    start: function () {
        _Native.onStarted();
        this.onEvent('startProgram');
    },

    // An error the program throws, at once or after an await, is thrown again from a timer
    // callback, where the host reports it and stops the program.
    onEvent: function (name, value) {
        var handler = globalThis[name];
        if (typeof handler === 'function') {
            Promise.resolve(value).then(handler).catch(function (error) {
                setTimeout(function () { throw error; }, 0);
            });
        }
    },

    onSensorData: function (data) {
        this.sensorData = data;
        this.onEvent('onSensorData', data);
    }
};

['onNativeAudioFinished', 'onRollToDistanceFinished', 'onRollForTimeFinished', 'onMatrixAnimationsSaved',
    'onMatrixTextFinished', 'onAnimationFinished', 'onGetActiveControlSystemResponse', 'onMagnetometerCalibrated',
    'onAnimationCompleteAsync', 'onGetAnimationCompleteStatus'].forEach(function (name) {
    _Canvas[name] = function (value) {
        _Canvas.onEvent(name, value);
    };
});
