// Stand-in for the runtime library's namespaces that the pages name in their using lines and
// that nothing here fills.
namespace GeneXus.Cache { }
namespace GeneXus.Classes { }
namespace GeneXus.Configuration { }
namespace GeneXus.Data.ADO { }
namespace GeneXus.Graphics { }
namespace GeneXus.Http.Client { }
namespace GeneXus.Http.Server { }
namespace GeneXus.Localization { }
namespace GeneXus.Mail { }
namespace GeneXus.Management { }
namespace GeneXus.Metadata { }
namespace GeneXus.Printer { }
namespace GeneXus.Resources { }
namespace GeneXus.Search { }
namespace GeneXus.Security { }
namespace GeneXus.Services { }
namespace GeneXus.Storage { }
namespace GeneXus.Web { }
namespace GeneXus.Web.Security { }
namespace GeneXus.WebSockets { }
namespace GeneXus.XML { }
namespace GxClasses { }
namespace GxClasses.Helpers { }
namespace GxClasses.Services { }
namespace GxEncrypt { }
namespace GxRegex { }
