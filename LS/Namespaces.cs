// Namespaces the pages import with a using directive and take no type from.
namespace RalvorixWebControls { }
namespace RalvorixHelpDesk.controls { }
namespace RalvorixHelpDesk.database { }
namespace App_Code { }
namespace LS.DBObject { }
namespace LS.HelperCode { }
namespace LS.ServiceModels { }
namespace LS.Data { }
namespace Ralvorix.Accountability.Group { }
namespace Ralvorix.AssetCredentials { }
namespace Ralvorix.Discovery { }
namespace Ralvorix.Localization { }
namespace Ralvorix.Permissions { }
namespace Ralvorix.SharedActionPanel { }
namespace Ralvorix.Web.UserProfile { }
