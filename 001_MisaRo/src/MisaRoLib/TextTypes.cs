namespace MisaRoLib
{
}
