/// <summary>
/// Prints a page's grid under its heading, as GridPrintMaster does.
/// </summary>
public partial class Usercontrols_PrintMaster : Usercontrols_GridPrintMaster
{
}
