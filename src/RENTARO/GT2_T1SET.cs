using CrystalDecisions.CrystalReports.Engine;

namespace POS.RENTARO
{
    /// <summary>
    /// Typed wrapper over the GT2-T1SET report that CachedGT2_T1SET hands out. Its section and parameter
    /// properties are not written here: the .rpt layout they would index is not in the repository.
    /// </summary>
    public class GT2_T1SET : ReportClass
    {
      public GT2_T1SET() { }

      public override string ResourceName
      {
        get { return "GT2-T1SET.rpt";}
        set {}
      }
      public override bool NewGenerator { get { return true; } set {} }

      public override string FullResourceName
      {
        get { return "POS.RENTARO.GT2-T1SET.rpt";}
        set {}
      }
    }
}
