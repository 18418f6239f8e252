using KF_BAL;

namespace MimeTo
{
    /// <summary>
    /// Process-wide values of the profile sticker program; all members are static.
    /// </summary>
    public class ProfileStickerGlobalSetup
    {
        /// <summary>
        /// Copied once when the class is first used; a later change to GlobalCompany.GlobalVersion
        /// is not picked up.
        /// </summary>
        public static string LocalVerion = GlobalCompany.GlobalVersion;
    }
}
