/*
 * Four device modes pinned to 0 through 3, with FactoryMode at 0.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public enum DeviceModes {
        FactoryMode = 0,    
        UserPlayTestMode = 1,   
        UserOutOfBoxMode = 2, 
        UserFullMode = 3 
    };
}
