namespace ZENTALIO
{
    using ZENTALIO.EventLog;

}
