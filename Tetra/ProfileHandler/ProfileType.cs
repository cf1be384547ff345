namespace Tetra.ProfileHandler
{
    /// <summary>
    /// The kinds of profile: a group profile (.prl), an SDS (OTAP) profile (.sprl) and a custom
    /// profile (.cprl). The callers name each kind under several names; every name of a kind has
    /// the kind's value.
    /// </summary>
    public enum ProfileType
    {
        #region Group profile (.prl), also the kind used for plain codeplugs
        Profile = 0,
        NONE = Profile,
        BFNProfile = Profile,
        CPProfile = Profile,
        Codeplug = Profile,
        CPE = Profile,
        Cps = Profile,
        DL = Profile,
        DML3 = Profile,
        Internal = Profile,
        Lex = Profile,
        Radio = Profile,
        SWFP = Profile,
        TETRA = Profile,
        #endregion

        #region SDS (OTAP) profile (.sprl)
        Sds = 1,
        SDS = Sds,
        #endregion

        #region Custom profile (.cprl)
        CustomProfile = 2,
        Custom = CustomProfile,
        CUSTOM = CustomProfile,
        DM = CustomProfile,
        Replica = CustomProfile
        #endregion
    }
}
