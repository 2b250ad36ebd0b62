namespace ProtocolUserInterface
{
}
