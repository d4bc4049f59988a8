namespace ZENTALIO.StatusBar
{
}
