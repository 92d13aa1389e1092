namespace WMPLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// TypeIdentifier makes this local enum count as the same type as the COM enum with this GUID
    /// and name. The member values must therefore keep the COM numbering.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("6bf52a50-394a-11d3-b153-00c04f79faa6", "WMPLib.WMPPlayState")]
    public enum WMPPlayState : int {
        
        /// <summary>
        /// WMPPlayState_Undefined
        /// </summary>
        wmppsUndefined = 0,
        
        /// <summary>
        /// WMPPlayState_Stopped
        /// </summary>
        wmppsStopped = 1,
        
        /// <summary>
        /// WMPPlayState_Paused
        /// </summary>
        wmppsPaused = 2,
        
        /// <summary>
        /// WMPPlayState_Playing
        /// </summary>
        wmppsPlaying = 3,
        
        /// <summary>
        /// WMPPlayState_ScanForward
        /// </summary>
        wmppsScanForward = 4,
        
        /// <summary>
        /// WMPPlayState_ScanReverse
        /// </summary>
        wmppsScanReverse = 5,
        
        /// <summary>
        /// WMPPlayState_Buffering
        /// </summary>
        wmppsBuffering = 6,
        
        /// <summary>
        /// WMPPlayState_Waiting
        /// </summary>
        wmppsWaiting = 7,
        
        /// <summary>
        /// WMPPlayState_MediaEnded
        /// </summary>
        wmppsMediaEnded = 8,
        
        /// <summary>
        /// WMPPlayState_Transitioning
        /// </summary>
        wmppsTransitioning = 9,
        
        /// <summary>
        /// WMPPlayState_Ready
        /// </summary>
        wmppsReady = 10,
        
        /// <summary>
        /// WMPPlayState_Reconnecting
        /// </summary>
        wmppsReconnecting = 11,
        
        /// <summary>
        /// WMPPlayState_Last
        /// </summary>
        wmppsLast = 12,
    }
}
