using WallParse.DatabaseObjects;

namespace ConfigParsing
{
    #region Interface

    /// <summary>
    /// Combines lookup of one firewall object with access to localized text.
    /// </summary>
    public interface IObjectFinder
    {
        FWObject FindObject(string p0);
        LocalizedStrings GetHandle();
    }

    #endregion interface
}
