using CrystalDecisions.CrystalReports.Engine;

namespace POS.RENTARO
{
    /// <summary>
    /// Typed wrapper over the GT2-T1 report that CachedGT2_T1 hands out. Its section and parameter
    /// properties are not written here: the .rpt layout they would index is not in the repository.
    /// </summary>
    public class GT2_T1 : ReportClass
    {
      public GT2_T1() { }

      public override string ResourceName
      {
        get { return "GT2-T1.rpt";}
        set {}
      }
      public override bool NewGenerator { get { return true; } set {} }

      public override string FullResourceName
      {
        get { return "POS.RENTARO.GT2-T1.rpt";}
        set {}
      }
    }
}
