/// <summary>
/// A DataSet subclass that adds no members or behaviour of its own.
/// </summary>
public class DataSet1 : System.Data.DataSet
{
}
