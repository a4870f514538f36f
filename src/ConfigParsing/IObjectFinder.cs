using WallParse.DatabaseObjects;

namespace ConfigParsing
{
    #region Interface

    /// <summary>
    /// Combines lookup of one firewall object with access to the parser options.
    /// </summary>
    public interface IObjectFinder
    {
        FWObject FindObject(string strName);
        LocalizedStrings GetOptions();
    }

    #endregion interface
}
