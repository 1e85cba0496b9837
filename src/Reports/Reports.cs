// ItemMaster.Load.cs names the namespace POS.Reports in a using line; no type of it is used
// (the report classes are in POS.Report).
namespace POS.Reports
{
}
