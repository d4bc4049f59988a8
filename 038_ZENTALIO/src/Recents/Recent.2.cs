namespace ZENTALIO.Recents
{
    using ZENTALIO.Commands;
    using ZENTALIO.Core.Base;

}
