namespace ZENTALIO.Core.Base
{
    /// <summary>
    /// An object that is kept as XML.
    /// </summary>
    public interface IXmlPersistent
    {
    }
}
