// Stand-in: namespaces that the project's files name in `using` lines but whose types they never use
// (the libraries are not served or do not run under Mono). Empty declarations let those lines resolve;
// a real library or stub that brings the same namespace later merges with them.

// System.Speech is not in Mono: ItemMaster.Load/.BindsAndCosts/.Delete, Bill_Refund.AddLine, PAYMENTQRCODE, Report/BillHistoryForm.
namespace System.Speech.Synthesis { }

// Visual Basic Power Packs (shapes) are not served: PhysicalStock.cs.
namespace Microsoft.VisualBasic.PowerPacks { }

// SQL Server Agent objects of SMO: ListofUser.CellClick.cs.
namespace Microsoft.SqlServer.Management.Smo.Agent { }

// Google APIs client for Drive v3 is not served: ItemMaster.cs, ItemMaster.Records.cs, ImportExportEmployee.cs.
namespace Google.Apis { }
namespace Google.Apis.Auth { }
namespace Google.Apis.Auth.OAuth2 { }
namespace Google.Apis.Services { }
namespace Google.Apis.Upload { }
namespace Google.Apis.Download { }
namespace Google.Apis.Util.Store { }
namespace Google.Apis.Drive.v3 { }
namespace Google.Apis.Drive.v3.Data
{
    // ItemMaster.Records.cs aliases this type (`using File = ...`) and uses none of its members.
    public class File { }
}
