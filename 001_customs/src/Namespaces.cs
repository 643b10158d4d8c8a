// Namespaces that the pages and forms import with a using directive but that hold no type in the
// files (their forms are reached by name through the tile dispatcher, if at all). Declared here so
// that those usings resolve.
namespace customs.Archive { }
namespace customs.feeManage { }
namespace customs.OpenItem { }
namespace customs.FrmHelp.Internet { }
namespace Customs.Archive { }
namespace Customs.CustomsManage { }
namespace Customs.FeeManage { }
namespace Customs.SetSystem { }
namespace Customs_Bll.Public_Bll { }
namespace CydeLin.Resource { }
namespace BaseClass { }
