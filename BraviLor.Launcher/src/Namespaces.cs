/*
 * Namespaces that files import although nothing in them is used yet.
 */
namespace BraviLor.Launcher.Core.Networking { }
namespace BraviLor.Launcher.Core.Utilities { }
namespace BraviLor.Launcher.ViewModels.Common { }
namespace BraviLor.Launcher.Views.GamePages { }
namespace BraviLor.Launcher.Features.Games { }
namespace BraviLor.Launcher.Features.Notifications { }
namespace BraviLor.Launcher.Helper { }
namespace BraviLor.Launcher.Globalization { }
