/// <summary>
/// Box Multi Set Class
/// </summary>
class BoxMultiSet
{
}
