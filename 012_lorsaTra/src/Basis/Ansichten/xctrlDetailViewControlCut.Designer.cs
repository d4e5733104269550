namespace lorsaTra.Basis.Ansichten
{
}
