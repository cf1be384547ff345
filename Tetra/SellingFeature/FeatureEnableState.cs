namespace Tetra.SellingFeature
{
    /// <summary>
    /// Feature enablment state
    /// </summary>
    public enum FeatureEnableState
    {
        /// <summary>
        /// Enable success
        /// </summary>
        EnableSuccess = 0,                  
        /// <summary>
        /// Feature has already been enabled before
        /// </summary>
        AlreadyEnabled,                
        /// <summary>
        /// HW does not support this feature
        /// </summary>
        NotSupported,                    
        /// <summary>
        /// No quantity available
        /// </summary>
        NoAvailableQuantity,            
        /// <summary>
        /// some other features which are 'Mutex' with this feature have already been enabled
        /// </summary>
        ExclusiveMutual,                
        /// <summary>
        /// Repository error
        /// </summary>
        RepositoryError,   
        /// <summary>
        /// need to enable for testing purposes
        /// </summary>
        NeedToEnable,
        /// <summary>
        /// feature activation failed
        /// </summary>
        ActivationFailed,
        /// <summary>
        /// feature activation connection error
        /// </summary>
        ActivationConnectionError,
        /// <summary>
        /// HW config for given device type doesn't match
        /// </summary>
        HWConfigNotMatch
    }
}
