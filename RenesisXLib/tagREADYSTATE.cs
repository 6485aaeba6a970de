/*
 * Ready states the control reports through ReadyState, numbered from 0 for uninitialized up to 4
 * for complete.
 */
namespace RenesisXLib {
    public enum tagREADYSTATE {
        
        READYSTATE_UNINITIALIZED = 0,
        
        READYSTATE_LOADING = 1,
        
        READYSTATE_LOADED = 2,
        
        READYSTATE_INTERACTIVE = 3,
        
        READYSTATE_COMPLETE = 4,
    }
}
